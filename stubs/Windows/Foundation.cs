// Stand-in for the Windows Runtime: Windows.Foundation, its metadata attributes and ApiInformation,
// and the System extensions that turn a Task into an IAsyncOperation and await one.
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Windows.Foundation;

namespace Windows.Foundation
{
    public interface IAsyncOperation<TResult>
    {
    }

    internal sealed class TaskAsyncOperation<TResult> : IAsyncOperation<TResult>
    {
        internal TaskAsyncOperation(Task<TResult> task)
        {
            Task = task;
        }

        internal Task<TResult> Task { get; }
    }

    public interface IStringable
    {
        string ToString();
    }
}

namespace Windows.Foundation.Collections
{
    public interface IPropertySet
    {
        object this[string key] { get; set; }
    }
}

namespace Windows.Foundation.Metadata
{
    public enum MarshalingType
    {
        Agile = 2,
    }

    public enum ThreadingModel
    {
        Both = 3,
    }

    public sealed class MarshalingBehaviorAttribute : Attribute
    {
        public MarshalingBehaviorAttribute(MarshalingType behavior) { }
    }

    public sealed class ThreadingAttribute : Attribute
    {
        public ThreadingAttribute(ThreadingModel model) { }
    }

    public sealed class VersionAttribute : Attribute
    {
        public VersionAttribute(uint version) { }
    }

    public sealed class ActivatableAttribute : Attribute
    {
        public ActivatableAttribute(uint version) { }
    }

    public sealed class StaticAttribute : Attribute
    {
        public StaticAttribute(Type type, uint version) { }
    }

    public sealed class ExclusiveToAttribute : Attribute
    {
        public ExclusiveToAttribute(Type typeName) { }
    }

    public sealed class OverloadAttribute : Attribute
    {
        public OverloadAttribute(string method) { }
    }

    public sealed class GuidAttribute : Attribute
    {
        public GuidAttribute(uint a, ushort b, ushort c, byte d, byte e, byte f, byte g, byte h, byte i, byte j, byte k) { }
    }

    public static class ApiInformation
    {
        public static bool IsTypePresent(string typeName)
        {
            // Only types in the assembly that holds this stub count, unlike Windows, which checks
            // the installed Windows Runtime metadata.
            return typeof(ApiInformation).Assembly.GetType(typeName) != null;
        }
    }
}

namespace System
{
    public static class WindowsRuntimeSystemExtensions
    {
        public static IAsyncOperation<TResult> AsAsyncOperation<TResult>(this Task<TResult> source)
        {
            return new TaskAsyncOperation<TResult>(source);
        }

        public static TaskAwaiter<TResult> GetAwaiter<TResult>(this IAsyncOperation<TResult> source)
        {
            // Only operations made by AsAsyncOperation here can be awaited, since any other
            // IAsyncOperation fails this cast; the Windows extension awaits any operation.
            return ((TaskAsyncOperation<TResult>)source).Task.GetAwaiter();
        }
    }
}
