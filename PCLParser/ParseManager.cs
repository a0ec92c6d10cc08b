/*
 * Creates a parser by reflection from a class name in the PCLParser namespace, e.g. "ZPLParser".
 * It returns null if the type is missing, is not an IParser, or creation throws.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace PCLParser
{
    public sealed class ParseManager
    {
        public static IParser GetParser(string className)
        {
            try
            {
                String assemblyName = "PCLParser";
                Assembly assembly = Assembly.GetExecutingAssembly();
                object instance = assembly.CreateInstance(assemblyName + "." + className);
                return instance as IParser;

            }
            catch
            {
                return null;

            }
        }
    }
}
