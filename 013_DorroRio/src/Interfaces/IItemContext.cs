using System;

namespace DorroRio.Interfaces
{
    /// <summary>
    /// The item (and its database) a property stands for on the server.
    /// </summary>
    public interface IItemContext
    {
        String Database { get; }

        String Item { get; }
    }

    /// <summary>
    /// An item context whose database can be filled in afterwards (from the class's
    /// DatabaseContextAttribute).
    /// </summary>
    internal interface IItemContextInternal : IItemContext
    {
        new String Database { get; set; }
    }
}
