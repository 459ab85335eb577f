using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Resources;
using Xunit;
using Resources = RaltaVik.Properties.Resources;

namespace RaltaVik.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void EveryStringTheDesignerReadsIsFound()
        {
            var properties = typeof(Resources).GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(string)).ToList();

            Assert.Equal(34, properties.Count);
            Assert.All(properties, p => Assert.False(string.IsNullOrEmpty((string)p.GetValue(null)), p.Name));
            Assert.True(new Uri(Resources.RES_v05_strTermsURL).IsAbsoluteUri);
        }

        [Fact]
        public void PlugInIconIsAWpfResource()
        {
            var assembly = typeof(Resources).Assembly;
            using var reader = new ResourceReader(assembly.GetManifestResourceStream("RaltaVik.g.resources"));
            var keys = reader.Cast<DictionaryEntry>().Select(e => (string)e.Key);

            Assert.Contains("img/44.png", keys);
        }
    }
}
