using System;
using System.Runtime.InteropServices;
namespace MultiTermIX
{
    /// <summary>
    /// Defines the collection of termbases held in a termbase repository.
    /// </summary>
    [Guid("19D9CF32-70A8-4144-8917-A9364D029D98"), TypeIdentifier, ComImport]
    public interface ITermbases : System.Collections.IEnumerable
    {
        /// <summary>
        /// Returns a Termbase object from the current Termbases collection.
        /// Termbases object is the interface to the termbase.
        /// </summary>
        Termbase this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Returns the number of Termbase objects in the current Termbases collection.
        /// </summary>
        int Count
        {
            [DispId(1)]
            get;
        }
        /// <summary>
        /// Returns an enumeration object to use to enumerate through the collection.
        /// </summary>
        [DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Creates a new empty termbase on disk based on the specified termbase definition file (xdt).
        /// Returns a Termbase object for the newly-created termbase.
        /// </summary>
        [DispId(4)][return: MarshalAs(UnmanagedType.Interface)]
        Termbase New([In, Optional, MarshalAs(UnmanagedType.BStr)] string TermbaseName, [In, Optional, MarshalAs(UnmanagedType.BStr)] string Description, [In, Optional, MarshalAs(UnmanagedType.BStr)] string TermbaseDefinitionFile, [In, Optional, MarshalAs(UnmanagedType.BStr)] string TermbaseDestinationFilePath);
        /// <summary>
        /// Adds an existing termbase to the Termbases collection.
        /// </summary>
        [DispId(6)]
        void Add([In, MarshalAs(UnmanagedType.BStr)] string Path, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Description);
    }
}
