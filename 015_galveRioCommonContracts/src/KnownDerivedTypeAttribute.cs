namespace galveRio.Common.Contracts
{
    using System;
    using JetBrains.Annotations;

    /// <summary>
    /// Атрибут, указывающий на известного наследника сериализуемого типа.
    /// В результате сериализации у объекта будет поле <see cref="TypeNameProperty"/> со значением <see cref="TypeName"/>.
    /// В результате десериализации объект будет создан согласно <see cref="Type"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class KnownDerivedTypeAttribute : Attribute
    {
        /// <summary>
        /// The first three arguments are required, and a null throws ArgumentNullException. Repeat the
        /// attribute on one base class, once per derived type.
        /// </summary>
        public KnownDerivedTypeAttribute([NotNull] Type type, [NotNull] string typeName, [NotNull] string typeNameProperty = DefaultTypeNameProperty, bool isDefault = false)
        {
            Type = type ?? throw new ArgumentNullException(nameof(type));
            TypeName = typeName ?? throw new ArgumentNullException(nameof(typeName));
            TypeNameProperty = typeNameProperty ?? throw new ArgumentNullException(nameof(typeNameProperty));
            IsDefault = isDefault;
        }

        [NotNull]
        public Type Type { get; }

        [NotNull]
        public string TypeName { get; }

        [NotNull]
        public string TypeNameProperty { get; }

        /// <summary>
        /// The type read when the tag is missing or matches no other derived type.
        /// </summary>
        public bool IsDefault { get; }

        /// <summary>
        /// Used when no property name is given, so the discriminator field is then "$type".
        /// </summary>
        private const string DefaultTypeNameProperty = "$type";
    }
}
