using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using Xunit;

namespace RaltaVik.Tests
{
    public class RegistrationTests
    {
        [Fact]
        public void ListedClassIsAnUploaderInTheAssembly()
        {
            var list = new List<string>();
            new global::RaltaVik.RaltaVik().GetPlugInType(ref list);
            var name = Assert.Single(list);

            // WPF types can't be loaded here, so the class is read from the metadata.
            using var pe = new PEReader(File.OpenRead(typeof(global::RaltaVik.RaltaVik).Assembly.Location));
            var md = pe.GetMetadataReader();
            var type = md.TypeDefinitions.Select(md.GetTypeDefinition)
                .Single(t => md.GetString(t.Namespace) + "." + md.GetString(t.Name) == name);
            var interfaces = type.GetInterfaceImplementations()
                .Select(h => md.GetInterfaceImplementation(h).Interface)
                .Where(h => h.Kind == HandleKind.TypeDefinition)
                .Select(h => md.GetTypeDefinition((TypeDefinitionHandle)h))
                .Select(t => md.GetString(t.Namespace) + "." + md.GetString(t.Name));

            Assert.Contains("Days.LrdPlugIn.ILrdPlugInUploader", interfaces);
        }
    }
}
