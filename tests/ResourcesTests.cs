using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Xunit;

namespace WelreRel.Tests
{
    /// <summary>
    /// The client's two resource sets: every image, icon and text their designer classes list is
    /// embedded under the name the class looks for.
    /// </summary>
    public class ResourcesTests
    {
        [Fact]
        public void EveryDesignerClassPropertyResolves()
        {
            Type[] designerClasses = { typeof(WelreRel.Client.GUI.Properties.Resources), typeof(WelreRel.Client.GUI.Language.LanguageStrings) };

            var properties = designerClasses
                .SelectMany(t => t.GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .Where(p => p.PropertyType == typeof(string) || p.PropertyType == typeof(Bitmap) || p.PropertyType == typeof(Icon))
                .ToList();
            var missing = properties
                .Where(p => p.GetValue(null) == null)
                .Select(p => p.DeclaringType.Name + "." + p.Name)
                .ToList();

            Assert.All(designerClasses, t => Assert.Contains(properties, p => p.DeclaringType == t));
            Assert.Empty(missing);
        }
    }
}
