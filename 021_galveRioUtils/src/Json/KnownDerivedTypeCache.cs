/*
 * Caches the KnownDerivedTypeAttribute set that reflection finds on a type, keyed by the type
 * together with the inherit flag, in one lazily created instance shared by the whole process. Get
 * builds each entry once through GetOrAdd. A type with no attributes caches a null Value, so the
 * lookup also answers whether a type is handled. The read converter asks with inherit false and
 * the write converter with inherit true, so their entries are kept apart.
 */
using galveRio.Common.Contracts;
using JetBrains.Annotations;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;

namespace galveRio.Utils.Json
{
    internal class KnownDerivedTypeCache
    {
        [NotNull]
        public static KnownDerivedTypeCache Instance
        {
            get
            {
                // Double-checked locking: the volatile field lets later callers skip the lock once
                // the instance exists, and the second check stops two threads that both waited on
                // the lock from each creating one.
                if (_instance == null)
                {
                    lock (SyncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new KnownDerivedTypeCache();
                        }
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// Used as the dictionary key through the default struct equality, which compares both Type
        /// and Inherit.
        /// </summary>
        private struct Key
        {
            public Key([NotNull] Type type, bool inherit)
            {
                Type = type ?? throw new ArgumentNullException(nameof(type));
                Inherit = inherit;
            }

            [NotNull]
            public Type Type { get; }

            public bool Inherit { get; }
        }

        public struct Value
        {
            public Value([NotNull] string typeNameProperty, [NotNull] KnownDerivedTypeAttribute[] attributes)
            {
                TypeNameProperty = typeNameProperty ?? throw new ArgumentNullException(nameof(typeNameProperty));
                Attributes = attributes ?? throw new ArgumentNullException(nameof(attributes));
            }

            [NotNull]
            public string TypeNameProperty { get; }

            [NotNull]
            public KnownDerivedTypeAttribute[] Attributes { get; }
        }

        private static volatile KnownDerivedTypeCache _instance;
        private static readonly object SyncRoot = new object();

        private readonly ConcurrentDictionary<Key, Value?> knownTypes;

        private KnownDerivedTypeCache()
        {
            knownTypes = new ConcurrentDictionary<Key, Value?>();
        }

        public Value? Get([NotNull] Type type, bool inherit)
        {
            var key = new Key(type, inherit);
            // Under concurrent first calls for one key the factory may run more than once, but
            // only one result is stored. A factory that throws stores nothing, so the same
            // exception recurs on every call.
            return knownTypes.GetOrAdd(key, x =>
            {
                var attributes = x.Type.GetTypeInfo().GetCustomAttributes<KnownDerivedTypeAttribute>(x.Inherit).ToArray();
                // For example, one attribute naming "kind" and another naming "type" as the tag
                // property cannot share one tag, so the type is rejected.
                if (attributes.Select(y => y.TypeNameProperty).Distinct().Count() > 1)
                {
                    throw new ArgumentException("KnowDerivedTypeAttributes has different TypeNameProperties");
                }

                // All attributes share one tag property, so the first attribute's property stands
                // for the whole set.
                return attributes.Length == 0 ? (Value?)null : new Value(attributes[0].TypeNameProperty, attributes);
            });
        }
    }
}
