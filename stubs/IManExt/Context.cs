// Stand-in for the document client's context bag (ContextItemsClass) and the common half of its commands
// (Initialize/Update/Status/Execute over that bag). No window: a command does its effect on the IManage stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using IMANEXTLib;

namespace IManExt.StandIn
{
    [Guid("2E0348FB-7A38-54D2-8577-1036CBE9860A")]
    public class ContextBag : ContextItems
    {
        readonly Dictionary<string, object> items = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public object Item(string name) => items.TryGetValue(name, out object value) ? value : null;
        public void Add(string name, object value) => items[name] = value;
        public void Remove(string name) => items.Remove(name);
        public IEnumerator GetEnumerator() => items.Keys.ToList().GetEnumerator();
    }

    public abstract class Command : ICommand, ICommand2
    {
        protected ContextItems Context;
        public int Status { get; set; } = (int)CommandStatus.nrDisabledCommand;
        public void Initialize(ContextItems context) => Context = context;
        public void Update() => Status = (int)(Context != null && CanRun() ? CommandStatus.nrActiveCommand : CommandStatus.nrDisabledCommand);

        public void Execute()
        {
            Update();
            if (Status != (int)CommandStatus.nrActiveCommand) throw new InvalidOperationException(GetType().Name + " cannot run on its context");
            Run();
        }

        protected abstract bool CanRun();
        protected abstract void Run();
        protected object Item(string name) => Context.Item(name);
        protected bool Flag(string name) => Convert.ToBoolean(Item(name) ?? false);
        protected List<T> Items<T>(string name) where T : class => (Item(name) as IEnumerable)?.Cast<object>().Select(Own<T>).Where(x => x != null).ToList() ?? new List<T>();

        // the managed object behind a COM wrapper that the activator handed out
        public static T Own<T>(object o) where T : class
        {
            if (o == null || !Marshal.IsComObject(o)) return o as T;
            IntPtr unk = Marshal.GetIUnknownForObject(o);
            try { return Marshal.GetObjectForIUnknown(unk) as T ?? o as T; } finally { Marshal.Release(unk); }
        }
    }
}
