/*
 * Holds shared static state: a list of forms and a debug helper that writes a message to the trace
 * listeners under a category.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace Obsalin.Shared
{
    public static class App
    {
        public static List<Form> TranslateForms = new List<Form>();

        public static void Debug(string message, string type)
        {
            Trace.WriteLine(message, type);
        }
    }
}
