// Stand-in for the front program's plug-in API (not the real thing): the front's channel for cloud pushes. Register finds the
// [CloudOperation] methods of the calling plug-in assembly; Deliver (called by the front, or a test) hands a pushed JSON
// message to the registered method of that name, deserialized into its parameter type.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace Brarovo.Front.Api.galveRio.Client
{
    public partial class CloudContext : IDisposable
    {
        private static readonly object RegistrySync = new object();
        private static readonly List<CloudContext> Registered = new List<CloudContext>();

        private IReadOnlyList<MethodInfo> operations = Array.Empty<MethodInfo>();
        private object receiver;

        /// <summary>Registers the [CloudOperation] methods of the receiver's type, or of the calling assembly when the receiver is null.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Register(object receiver)
        {
            var assembly = Assembly.GetCallingAssembly();
            var types = receiver != null ? new[] { receiver.GetType() } : assembly.GetTypes();
            operations = types
                .SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static))
                .Where(m => m.IsDefined(typeof(CloudOperationAttribute), false))
                .ToList();
            this.receiver = receiver;
            lock (RegistrySync)
            {
                if (!Registered.Contains(this))
                    Registered.Add(this);
            }
        }

        /// <summary>Delivers a pushed message to every registered operation of that name; returns how many received it.</summary>
        public static int Deliver(string operationName, string json)
        {
            List<(CloudContext context, MethodInfo method)> targets;
            lock (RegistrySync)
                targets = Registered.SelectMany(c => c.operations.Where(m => m.Name == operationName).Select(m => (c, m))).ToList();

            foreach (var (context, method) in targets)
            {
                var arguments = method.GetParameters()
                    .Select(p => JsonConvert.DeserializeObject(json ?? "null", p.ParameterType))
                    .ToArray();
                var target = method.IsStatic ? null : context.receiver ?? Activator.CreateInstance(method.DeclaringType, true);
                try
                {
                    method.Invoke(target, arguments);
                }
                catch (TargetInvocationException e) when (e.InnerException != null)
                {
                    throw e.InnerException;
                }
            }

            return targets.Count;
        }

        public void Dispose()
        {
            lock (RegistrySync)
                Registered.Remove(this);
        }
    }
}
