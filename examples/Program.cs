using System;
using System.Linq;
using System.Reflection;

namespace Examples
{
    /// <summary>
    /// Runs the example named on the command line (the class name without "Example"), or all of
    /// them. Each example is a static class named ...Example with a static Run().
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            var examples = typeof(Program).Assembly.GetTypes()
                .Where(t => t.Name.EndsWith("Example") && t.GetMethod("Run", BindingFlags.Public | BindingFlags.Static) != null)
                .OrderBy(t => t.Name).ToList();
            var chosen = examples.Where(t => args.Length == 0
                || args.Any(a => string.Equals(a + "Example", t.Name, StringComparison.OrdinalIgnoreCase))).ToList();
            if (chosen.Count == 0)
            {
                Console.WriteLine("examples: " + string.Join(", ", examples.Select(t => t.Name.Substring(0, t.Name.Length - 7))));
                return 1;
            }
            foreach (var example in chosen)
            {
                Console.WriteLine("== " + example.Name);
                example.GetMethod("Run").Invoke(null, null);
            }
            return 0;
        }
    }
}
