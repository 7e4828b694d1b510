// Stand-in for Spring.NET's context registry: only what the program calls.
using System.Configuration;

namespace Spring.Context.Support
{
    public static class ContextRegistry
    {
        /// <summary>
        /// The context made from the "objects" section of the running program's configuration
        /// file; the configuration system keeps it, so every call gets the same context.
        /// </summary>
        public static IApplicationContext GetContext()
        {
            IApplicationContext context = ConfigurationManager.GetSection("objects") as IApplicationContext;
            if (context == null)
            {
                throw new ConfigurationErrorsException("The configuration file has no \"objects\" section.");
            }
            return context;
        }
    }
}
