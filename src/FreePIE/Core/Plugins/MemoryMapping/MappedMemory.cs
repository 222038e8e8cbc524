/*
 * Maps a named shared-memory block sized to TRootObject and reads or writes it as that struct,
 * either whole at offset 0 or one field at a time. A field write turns a lambda such as r => r.A.B
 * into a byte offset, so only that field's bytes change.
 */
using System;
using System.Runtime.InteropServices;
using System.IO.MemoryMappedFiles;
using System.Linq.Expressions;

namespace FreePIE.Core.Plugins.MemoryMapping
{
    public class MappedMemory<TRootObject> : IDisposable
        where TRootObject : struct
    {
        private readonly MemoryMappedFile memory;
        private readonly MemoryMappedViewAccessor view;
        public MappedMemory(string sharedMemoryName)
        {
            // Opens the block if the name already exists; otherwise it creates the block with the
            // root struct's marshalled size as its capacity.
            memory = MemoryMappedFile.CreateOrOpen(sharedMemoryName, Marshal.SizeOf(typeof(TRootObject)));
            view = memory.CreateViewAccessor();
        }

        private long GetFieldOffsetFromExpression<TValue>(Expression<Func<TRootObject, TValue>> getter)
          where TValue : struct
        {
            var e = getter.Body as MemberExpression;
            long offset = 0;

            while (e != null)
            {
                // For r => r.A.B this adds B's offset within A's type, then A's offset within the
                // root. Marshal.OffsetOf needs fields, so a property anywhere in the chain throws.
                offset += Marshal.OffsetOf(e.Member.DeclaringType, e.Member.Name).ToInt64();
                if (e.Expression != null && !(e.Expression is MemberExpression) && !(e.Expression is ParameterExpression))
                {
                    throw new InvalidOperationException("Cannot find field offset for expression");
                }
                e = e.Expression as MemberExpression;
            }

            return offset;
        }
        public void Write<TValue>(Expression<Func<TRootObject, TValue>> getter, TValue value)
          where TValue : struct
        {
            view.Write(GetFieldOffsetFromExpression(getter), ref value);
        }
        public void Write(TRootObject value)
        {
            view.Write(0, ref value);
        }
        public TValue Read<TValue>(Func<TRootObject, TValue> getter)
          where TValue : struct
        {
            return getter(Read());
        }
        public TRootObject Read()
        {
            TRootObject result;
            view.Read(0, out result);
            return result;
        }
        public void Dispose()
        {
            view.Dispose();
            memory.Dispose();
        }
    }

}
