/*
 * Checks by reflection that the interop types agree on their COM identity. For both coclass types,
 * each interface method must carry the same DispId as the class method that implements it. It then
 * compares the GUID, the CoClass attributes, assignability and the first event source interface
 * name.
 */
namespace GARTENIA.Interop.Licence.Tests
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using Xunit;

    public class ComContractTests
    {
        /// <summary>
        /// The rules the first commit's comments lay down: the runtime dispatches by DispId, finds
        /// the coclass by CoClass and Guid, and hooks events by the ComSourceInterfaces name.
        /// </summary>
        [Fact]
        public void ClassesAndInterfacesAgreeOnTheirComIdentity()
        {
            foreach (Type type in new[] { typeof(GARTENIALicenceClass), typeof(LicenceDistributerClass) })
            {
                foreach (Type contract in type.GetInterfaces())
                {
                    InterfaceMapping map = type.GetInterfaceMap(contract);
                    // InterfaceMethods and TargetMethods are parallel arrays, so one index pairs
                    // an interface method with its implementing class method.
                    for (int index = 0; index < map.InterfaceMethods.Length; index++)
                    {
                        // DispIdOf gives null when the attribute is absent, so a pair passes when
                        // both lack it or both match; DispId 1 against null fails.
                        Assert.True(
                            DispIdOf(map.InterfaceMethods[index]) == DispIdOf(map.TargetMethods[index]),
                            type.Name + "." + map.TargetMethods[index].Name + " against " + contract.Name);
                    }
                }
            }

            Assert.Equal(typeof(IDAKOLicence).GUID, typeof(GARTENIALicence).GUID);
            Assert.Equal(typeof(GARTENIALicenceClass), typeof(GARTENIALicence).GetCustomAttribute<CoClassAttribute>().CoClass);
            Assert.Equal(typeof(LicenceDistributerClass), typeof(LicenceDistributer).GetCustomAttribute<CoClassAttribute>().CoClass);
            Assert.True(typeof(GARTENIALicence).IsAssignableFrom(typeof(GARTENIALicenceClass)));
            Assert.True(typeof(LicenceDistributer).IsAssignableFrom(typeof(LicenceDistributerClass)));

            string sources = typeof(GARTENIALicenceClass).GetCustomAttribute<ComSourceInterfacesAttribute>().Value;
            // ComSourceInterfacesAttribute.Value joins full interface names with '\0' characters;
            // only the first name is checked here.
            Assert.Equal(typeof(_IDAKOLicenceEvents).FullName, sources.Split('\0')[0]);
        }

        private static int? DispIdOf(MethodInfo method)
        {
            return method.GetCustomAttribute<DispIdAttribute>()?.Value;
        }
    }
}
