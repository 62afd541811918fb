using static TALTANOR.Common.MAPIMailMessage;
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace TALTANOR.Common
{
    /// <summary>
    /// Recipient Collection
    /// </summary>
    public class RecipientCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// Adds a recipient to the recipeient list.
        /// </summary>
        /// <param name="value">Recipient to add</param>
        public void Add(Recipient value)
        {
            //Add the specified recipient
            List.Add(value);
        }
        /// <summary>
        /// Adds a recipient to the recipeient list.
        /// </summary>
        /// <param name="address">Email address of recipient</param>
        public void Add(string address)
        {
            this.Add(new Recipient(address));
        }
        /// <summary>
        /// Adds a recipient to the recipeient list.
        /// </summary>
        /// <param name="address">Email address of recipient</param>
        /// <param name="displayName">Name of the recipient</param>
        public void Add(string address, string displayName)
        {
            this.Add(new Recipient(address, displayName));
        }
        /// <summary>
        /// Adds a recipient to the recipeient list.
        /// </summary>
        /// <param name="address">Email address of recipient</param>
        /// <param name="recipientType">Type of the recipient</param>
        public void Add(string address, RecipientType recipientType)
        {
            this.Add(new Recipient(address, recipientType));
        }
        /// <summary>
        /// Adds a recipient to the recipeient list.
        /// </summary>
        /// <param name="address">Email address of recipient</param>
        /// <param name="displayName">Name of the recipient</param>
        /// <param name="recipientType">Type of the recipient</param>
        public void Add(string address, string displayName, RecipientType recipientType)
        {
            this.Add(new Recipient(address, displayName, recipientType));
        }

        //Item property.
        public Recipient this[int index]
        {
            get
            {
                //The appropriate item is retrieved from the List object and
                //explicitly cast to the Recipient type, then returned to the 
                //caller.
                return (Recipient)List[index];
            }
        }

        /// <summary>
        /// Creates the recipient collection interop representation of the 
        /// recipient collection.
        /// </summary>
        /// <returns>Returns a RecipientCollectionInterop object</returns>
        internal InteropRecipientCollection GetInteropRepresentation()
        {
            return new InteropRecipientCollection(this);
        }


        /// <summary>
        /// Owns one unmanaged block of MapiRecipDesc structures laid end to end. Because this is a
        /// struct, a copy shares the same handle, so only one copy may be disposed.
        /// </summary>
        internal struct InteropRecipientCollection : IDisposable
        {
            //Private fields
            private IntPtr _handle;
            private int _count;

            //Constructor
            public InteropRecipientCollection(RecipientCollection outer)
            {
                _count = outer.Count;
                // With no recipients nothing is allocated and Handle stays zero, which Dispose
                // skips.
                if (_count == 0)
                {
                    _handle = IntPtr.Zero;
                    return;
                }
                //Allocate enough memory to hold all recipients
                Type recipientType = typeof(MAPIHelperInterop.MapiRecipDesc);
                int iSize = Marshal.SizeOf(recipientType);
                // One contiguous block of count times the struct size. For example, 3 recipients
                // of a 24-byte struct take 72 bytes.
                _handle = Marshal.AllocHGlobal(_count * iSize);

                //Place all recipients in memory
                long ptr = (long)_handle;
                foreach (Recipient r in outer)
                {
                    // false because freshly allocated memory holds no earlier structure whose
                    // strings would need freeing.
                    Marshal.StructureToPtr(r.GetInteropRepresentation(), (IntPtr)ptr, false);
                    // Advances by one struct size, so element i starts at handle + i * iSize, the
                    // layout Dispose walks back over.
                    ptr += iSize;
                }

            }

            /// <summary>
            /// Returns the handle to the Recipient Collection
            /// </summary>
            public IntPtr Handle
            {
                get
                {
                    return _handle;
                }
            }

            //Dispose
            public void Dispose()
            {
                if (_handle != IntPtr.Zero)
                {
                    Type recipientType = typeof(MAPIHelperInterop.MapiRecipDesc);
                    int iSize = Marshal.SizeOf(recipientType);

                    long ptr = (long)_handle;
                    for (int i = 0; i < _count; i++)
                    {
                        // Frees the strings marshalled into each element before the block itself
                        // is released. Skipping this would leak them.
                        Marshal.DestroyStructure((IntPtr)ptr, recipientType);
                        ptr += iSize;
                    }

                    Marshal.FreeHGlobal(_handle);
                    // Zeroing handle and count makes a second Dispose on this same copy do
                    // nothing.
                    _handle = IntPtr.Zero;
                    _count = 0;
                }
            }
        }
    }
}
