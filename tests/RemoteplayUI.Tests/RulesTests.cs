/*
 * Checks two rules without opening the window: how GDPR region matching treats case and nulls, and
 * that each resource member named in the source code has a value.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

namespace RemoteplayUI.Tests
{
    public class RulesTests
    {
        [Fact]
        public void GdprRegionMatchIgnoresCaseAndNulls()
        {
            var gdpr = new GDPR_info();
            // The null entry must be passed over, and "de" must match "DE" regardless of case.
            var list = new List<string> { null, "de", "FR" };
            gdpr.GDPRList = list;
            gdpr.setNowRegion("DE");
            Assert.True(gdpr.isTargetNowRegion());

            // The list is copied, so a later change to the caller's list changes nothing.
            list.Clear();
            gdpr.setNowRegion("fr");
            Assert.True(gdpr.isTargetNowRegion());

            gdpr.setNowRegion("JP");
            Assert.False(gdpr.isTargetNowRegion());
            // A null current region matches nothing, even though the list the GDPR object keeps
            // still holds a null entry.
            gdpr.setNowRegion(null);
            Assert.False(gdpr.isTargetNowRegion());
        }

        /// <summary>
        /// Every RpUIres and Properties.Resources member that src/ reads answers with a value.
        /// </summary>
        [Fact]
        public void ResourceTablesAnswerEveryKeyTheCodeReads()
        {
            // Climbs five levels from the test assembly's folder to the src folder, so moving the
            // build output breaks this path.
            string src = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(RulesTests).Assembly.Location), "../../../../../src"));
            Assembly program = typeof(RemotePlayWindows).Assembly;
            var tables = new Dictionary<string, System.Type>
            {
                { @"\bRpUIres\.(\w+)", program.GetType("RemoteplayUI.RpUIres") },
                { @"\bProperties\.Resources\.(\w+)", program.GetType("RemoteplayUI.Properties.Resources") },
            };
            int read = 0;
            foreach (string file in Directory.GetFiles(src, "*.cs", SearchOption.AllDirectories))
            {
                string text = File.ReadAllText(file);
                foreach (var table in tables)
                {
                    foreach (Match match in Regex.Matches(text, table.Key))
                    {
                        // Entries are looked up as non-public static properties; a match that is
                        // no such property, or is the CultureInfo or ResourceManager property, is
                        // not an entry and is skipped.
                        PropertyInfo property = table.Value.GetProperty(match.Groups[1].Value, BindingFlags.NonPublic | BindingFlags.Static);
                        if (property == null || property.PropertyType == typeof(System.Globalization.CultureInfo) || property.PropertyType == typeof(System.Resources.ResourceManager))
                        {
                            continue;
                        }
                        // Each occurrence counts, so a key read in three places adds three.
                        read++;
                        Assert.True(property.GetValue(null) != null, match.Value + " in " + Path.GetFileName(file));
                    }
                }
            }
            // Without this floor, a scan that matched almost nothing would pass while checking
            // nothing.
            Assert.True(read > 150);
        }
    }
}
