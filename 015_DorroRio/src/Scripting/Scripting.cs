namespace Scripting {
    using System.Runtime.InteropServices;

    // The Microsoft Scripting Runtime's (scrrun.dll) Dictionary: the members AuthenticationVB uses.

    [ComImport()]
    [Guid("42C642C1-97E1-11CF-978F-00A02463E06F")]
    public interface IDictionary {
        void Add([In] ref object Key, [In] ref object Item);
    }

    [ComImport()]
    [Guid("42C642C1-97E1-11CF-978F-00A02463E06F")]
    public interface Dictionary : IDictionary {
    }
}
