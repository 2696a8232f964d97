/*
 * Runs the program's entry point in a temporary folder and checks the two text files it writes
 * there. Run changes the current directory around the call and restores it in finally, so the
 * files are read from the temporary folder. The first test checks the layout. The second
 * recomputes, from the written coordinates, which customers lie within distance 3000 of each site.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace RandomInstanceGenerator.Tests
{
    public class ProgramTests
    {
        // Runs Main as a start does, in a fresh folder, and returns the lines of the two files it writes.
        static (string[] coords, int[] data) Run()
        {
            string dir = Directory.CreateTempSubdirectory().FullName, old = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(dir);
            // Passing null arguments works only for an entry point that takes no parameters.
            try { Assembly.Load("RandomInstanceGenerator").EntryPoint.Invoke(null, null); }
            finally { Directory.SetCurrentDirectory(old); }
            return (File.ReadAllLines(Path.Combine(dir, "Coordinates-dataset100.txt")),
                File.ReadAllLines(Path.Combine(dir, "dataset100.txt")).Select(int.Parse).ToArray());
        }

        /// <summary>
        /// Accepts values in [low, high] on a grid starting at low; with 4000 and step 500, 4500
        /// passes but 4200 fails.
        /// </summary>
        static void InSteps(int[] values, int low, int high, int step) =>
            Assert.All(values, v => Assert.True(v >= low && v <= high && (v - low) % step == 0, v.ToString()));

        [Fact]
        public void WritesBothFilesInTheirLayout()
        {
            var (coords, d) = Run();
            // 3 header values, then 80, 37 and 111 values, then 2 flags for each of the 40×80
            // pairs (6400), then 2 trailer values: 6633.
            Assert.Equal(6633, d.Length);
            Assert.Equal(new[] { 80, 40, 3 }, d[..3]);
            InSteps(d[3..83], 10, 100, 10);
            InSteps(d[83..120], 4000, 6500, 500);
            InSteps(d[120..231], 1500, 2500, 100);
            Assert.Equal(new[] { 25000, 2 }, d[^2..]);
            Assert.Equal(120, coords.Length);
            Assert.Equal(new[] { "Potential Facility Locations", "", "Customer Locations" }, new[] { coords[0], coords[38], coords[39] });
            var ids = coords[1..38].Concat(coords[40..]).Select(l => int.Parse(l.Split(' ')[0]));
            // Sites 3 to 39 are listed first, then customers 0 to 79.
            Assert.Equal(Enumerable.Range(3, 37).Concat(Enumerable.Range(0, 80)), ids);
        }

        [Fact]
        public void FirstFlagIsOneExactlyWithinCoverDistance()
        {
            var (coords, d) = Run();
            int[][] Points(string[] lines) => lines.Select(l => l.Split(' ').Skip(1).Select(int.Parse).ToArray()).ToArray();
            // Sites 0 to 2 are never placed, so they sit at the origin.
            var sites = Enumerable.Repeat(new[] { 0, 0 }, 3).Concat(Points(coords[1..38])).ToArray();
            var customers = Points(coords[40..]);
            for (int p = 0; p < 40; p++)
                for (int m = 0; m < 80; m++)
                {
                    // For example, pair p=1, m=0 starts at index 231 + 2·80 = 391.
                    int dx = sites[p][0] - customers[m][0], dy = sites[p][1] - customers[m][1], at = 231 + 2 * (p * 80 + m);
                    // Squared distances are compared, with the boundary excluded.
                    Assert.Equal(dx * dx + dy * dy < 3000 * 3000 ? 1 : 0, d[at]);
                    Assert.InRange(d[at + 1], 0, 1);
                }
        }
    }
}
