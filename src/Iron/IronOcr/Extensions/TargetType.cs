/*
 * Filters a sequence of XmlTarget items against one exception type. ConditionalFilter returns the
 * source unchanged when the type is null; otherwise it wraps the source in a lazy enumerable. That
 * enumerable parses the type's assembly-qualified name once, then on each enumeration yields the
 * targets that have no TargetTypes, or that have an entry matching the parsed class name, full
 * name and version.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace IronOcr.Extensions
{
    internal sealed class TargetType : IEnumerable<XmlTarget>
    {
        public static IEnumerable<XmlTarget> ConditionalFilter(IEnumerable<XmlTarget> source, Type exceptionType)
        {
            // With a null type the source is handed back as-is, so a null source then skips the
            // constructor's null check.
            return exceptionType == null ? source : new TargetType(source, exceptionType);
        }

        private TargetType(IEnumerable exceptions, Type exceptionType)
        {
            if (exceptions == null)
                throw new ArgumentNullException(@"exceptions");
            _targets = exceptions;
            // Parsed once here; every MatchingTarget call compares entries against this
            // definition.
            _type = ClassDefinitionParser.Parse(exceptionType.AssemblyQualifiedName).Definition;
        }

        public IEnumerator<XmlTarget> GetEnumerator()
        {
            foreach (var e in _targets)
            {
                // An element that is not an XmlTarget makes this cast throw during enumeration.
                var target = (XmlTarget) e;
                if (target.TargetTypes == null || target.TargetTypes.Count == 0 || MatchingTarget(target))
                    yield return target;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private bool MatchingTarget(XmlTarget target)
        {
            if (target == null)
                throw new ArgumentNullException(@"target");
            foreach (string targetType in target.TargetTypes)
                {
                    ClassDefinition classDef = ClassDefinition.Parse(targetType);
                    // When the names differ ordinally, the entry's name is retried as a
                    // ReferenceMatching pattern; an invalid pattern rejects the entry.
                    if (!String.Equals(_type.ClassName, classDef.ClassName, StringComparison.Ordinal))
                        {
                            if (!ReferenceMatching.IsValidReference(classDef.ClassName))
                                continue;
                            if (!new ReferenceMatching(classDef.ClassName).IsMatch(_type.ClassName))
                                continue;
                        }
                    // The full name and the version are checked only when the entry gives them,
                    // and the entry fails if the parsed type lacks that part.
                    if (classDef.FullClassName != null)
                        {
                            if (_type.FullClassName == null)
                                continue;
                            if (!classDef.FullClassName.Equals(_type.FullClassName, StringComparison.Ordinal))
                                continue;
                        }
                    if (classDef.Version != null)
                        {
                            if (_type.Version == null)
                                continue;
                            PatternMatch pattern;
                            if (!PatternMatch.TryParse(classDef.Version, out pattern))
                                continue;
                            if (!pattern.IsMatch(_type.Version))
                                continue;
                        }
                    // The first entry passing every check accepts the target.
                    return true;
                }
            return false;
        }

        #region Fields
        private ClassDefinition _type;
        private readonly IEnumerable _targets;
        #endregion
    }
}
