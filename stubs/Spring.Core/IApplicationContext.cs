// Stand-in for Spring.NET's application context interface: only what the program calls.
namespace Spring.Context
{
    /// <summary>
    /// Hands out the objects defined in the program's configuration by name.
    /// </summary>
    public interface IApplicationContext
    {
        object GetObject(string name);
    }
}
