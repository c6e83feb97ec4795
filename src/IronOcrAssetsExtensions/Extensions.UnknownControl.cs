/*
 * Decides how a stored answer for an unrecognised control is loaded. A factory picks a selection
 * or text control from the class name, and LoadControl runs a persisted answer through timestamp,
 * type-name and validator checks, turning each outcome or thrown exception into a
 * TransitionAnswer. Each check returns early, so the first failing step decides the result and
 * later steps do not run. Helper methods resolve a type's display name, merge several answers into
 * one aggregate exception and attach stored type data to an unlocked control state.
 * TransitionResults holds the shared outcome values these checks return, built once when that
 * class is first used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Derived classes decide how text becomes an IPersistAnswer through ReadAnswer, while the
    /// static members do the loading and checking shared by all of them.
    /// </summary>
    abstract class UnknownControl
    {
        #region [Load Custom Control]
        private ControlAnswer _answer;

        /// <summary>
        /// Reads an answer for the given control information
        /// </summary>
        public abstract IPersistAnswer ReadAnswer(string text, UnknownControlInfo info, Type base_type, object instance);

        /// <summary>
        ///     Create a new instance of UnknownControl
        /// </summary>
        /// <param name="fullName">
        ///     The fullname of the original control
        /// </param>
        /// <returns>
        ///     An instance of derived classes
        /// </returns>
        public static UnknownControl FromFullName(string fullName)
        {
            // A null name is rejected here rather than treated like an empty name, which
            // IsWrapperControl would accept and map to a text control.
            if (fullName is null) throw new ArgumentNullException(nameof(fullName));
            // Example: " VSFlat.GridWrapperCtl " passes the wrapper test after trimming and yields
            // a selection control; any other name, including an empty one, yields a text control.
            if (IsWrapperControl(fullName)) return new OneWaySelectionControl();
            return new OneWayTextControl();
        }

        /// <summary>
        /// The answer held by this control
        /// </summary>
        public ControlAnswer Answer
        {
            get => _answer;
            set => _answer = value;
        }

        /// <summary>
        /// Check if the input is a wrapper control
        /// </summary>
        public static bool IsWrapperControl(string input)
        {
            if (string.IsNullOrEmpty(input)) return false;
            var classname = input.Trim();
            // Both the prefix and the suffix must match on the trimmed name; "VSFlat.Grid" fails
            // the suffix test and "MyWrapperCtl" fails the prefix test.
            if (!classname.StartsWith("VSFlat.")) return false;
            return classname.EndsWith("WrapperCtl");
        }

        /// <summary>
        /// Load control
        /// </summary>
        public static TransitionAnswer LoadControl(IPersistAnswer answer, UnknownControlInfo info, Type base_type, object instance)
        {
            TransitionAnswer result = null;
            try
            {
                result = InnerLoadControl(answer, info, base_type, instance);
            }
            catch (Exception ex)
            {
                // An exception from the checks is turned into an answer instead of escaping, so
                // callers get a TransitionAnswer rather than an exception from the checks.
                result = TransitionAnswer.FromException(ex);
            }
            finally
            {
                // Runs on both the normal and the exception path, so the returned answer carries
                // the input answer's CheckParseError value.
                result.CheckParseError = answer.CheckParseError;
            }
            return result;
        }
        private static TransitionAnswer InnerLoadControl(IPersistAnswer answer, UnknownControlInfo info, Type base_type, object instance)
        {
            // A null CheckParseError becomes an empty key so the header can still be built.
            var key = answer.CheckParseError ?? string.Empty;

            // check time
            var last_update = answer.LastUpdateTime;
            if (last_update.HasValue)
            {
                DateTime time = last_update.Value;
                var header = new SerializationHeader(key);
                // When enabled options supply an active DesignerOverride, the result is
                // CustomAsset and the time comparison and later checks are skipped; this branch is
                // reached only when the answer has a last update time.
                if (info.Options != null && info.Options.IsEnabled)
                {
                    var service = (DesignerOverride)info.GetService(typeof(DesignerOverride));
                    if (service != null && service.IsActive) return TransitionResults.CustomAsset;
                }
                // An answer older than the header's time stops loading with ThrowException; an
                // equal or newer time goes on to the type check.
                if (time < header.LastUpdateTime) return TransitionResults.ThrowException;
            }

            // check type
            if (base_type != null && answer.TypeNames != null && answer.TypeNames.Count > 0)
            {
                var found = false;
                var type_name = GetTypeName(base_type);
                foreach (var name in answer.TypeNames)
                {
                    // A name equal to this literal, or to the base type's resolved name, counts as
                    // a match; both comparisons use the current culture and ignore case.
                    if (name.Equals("ForeignButNotInvariantCulture!", StringComparison.CurrentCultureIgnoreCase)
                        || name.Equals(type_name, StringComparison.CurrentCultureIgnoreCase))
                    {
                        found = true;
                        break;
                    }
                }
                // None of the listed names matched, for example a listed "System.String" against a
                // base type named "System.Int32".
                if (!found) return TransitionResults.InvalidArgumentType;
            }

            // run validators
            if (answer.Validators != null)
            {
                // Validators run in list order and the first failing one's answer is returned, so
                // later validators do not run.
                foreach (var validator in answer.Validators)
                {
                    var validation = validator.Validate(info, base_type, instance);
                    var result = TransitionAnswer.FromValidation(validator, validation);
                    if (!result.IsSuccess()) return result;
                }
            }
            return TransitionResults.Success;
        }
        #endregion

        /// <summary>
        /// Gets the class name of a type, falling back to its full name
        /// </summary>
        public static string GetTypeName(Type type)
        {
            string name = null;
            // Asks the component-model provider first, so a custom provider registered for the
            // type can change the name used by the type check in InnerLoadControl.
            TypeDescriptionProvider provider = TypeDescriptor.GetProvider(type);
            if (provider != null)
            {
                ICustomTypeDescriptor descriptor = provider.GetTypeDescriptor(type);
                if (descriptor != null) name = descriptor.GetClassName();
            }
            // Falls back to the reflection full name when there is no descriptor or it reports a
            // null or empty class name.
            if (string.IsNullOrEmpty(name)) name = type.FullName;
            return name;
        }

        /// <summary>
        /// Combines the errors of the given answers into one exception
        /// </summary>
        public static Exception CombineErrors(List<TransitionAnswer> answers)
        {
            var errors = new List<TransitionError>();
            foreach (var answer in answers)
            {
                // Each answer contributes one error in list order; an empty list yields an
                // aggregate holding no errors.
                errors.Add(answer.ToError());
            }
            return new TransitionAggregateException(errors);
        }

        /// <summary>
        /// Attaches the data of a type to a state that is not locked
        /// </summary>
        public static void AssignTypeData(IControlState state, Type type)
        {
            if (type is null) return;
            var control_state = state as ControlState;
            if (control_state is null) return;
            // A null type, a state that is not a ControlState, and a locked state all return
            // silently before any lookup, so none of them reaches the exception in GetTypeData.
            if (control_state.IsLocked) return;
            control_state.TypeData = GetTypeData(type);
        }
        private static byte[] GetTypeData(Type type)
        {
            byte[] data = TypeDataStore.Find(type);
            // Missing stored data raises the NoInformationFound exception instead of leaving
            // TypeData unset.
            if (data is null) throw TransitionResults.NoInformationFound.CreateException(null);
            // The stored bytes go through TypeDataReader and only its TypeData part is kept.
            return TypeDataReader.Read(data).TypeData;
        }
    }

    /// <summary>
    /// Holds the shared outcome answers returned by the loading checks; each field is a single
    /// instance handed to every caller.
    /// </summary>
    sealed class TransitionResults
    {
        public static TransitionAnswer Success;
        public static TransitionAnswer DataAreCorrupted;
        public static TransitionAnswer NoInformationFound;
        public static TransitionAnswer CouldNotLoadType;
        public static TransitionAnswer InvalidArgumentType;
        public static TransitionAnswer UnableSetValue;
        public static TransitionAnswer ThrowException;
        public static TransitionAnswer CouldNotInitControlType;
        public static TransitionAnswer DataExceededExpectation;
        public static TransitionAnswer CustomAsset;

        /// <summary>
        /// Throws when the answer is not successful
        /// </summary>
        public static void ThrowIfFailed(TransitionAnswer answer)
        {
            // Only failing answers throw; a successful one returns with no effect.
            if (!answer.IsSuccess()) throw answer.CreateException(null);
        }

        /// <summary>
        /// Runs once before first use, so every field above is set before ThrowIfFailed or any
        /// loader reads it.
        /// </summary>
        static TransitionResults()
        {
            Success = new TransitionAnswer(ConstantTable.Get(0));
            CouldNotInitControlType = new TransitionAnswer(ConstantTable.Get(85));
            ThrowException = new TransitionAnswer(ConstantTable.Get(78));
            InvalidArgumentType = new TransitionAnswer(ConstantTable.Get(17));
            CustomAsset = new TransitionAnswer(ConstantTable.Get(46));
            UnableSetValue = new TransitionAnswer(ConstantTable.Get(77));
            CouldNotLoadType = new TransitionAnswer(ConstantTable.Get(18));
            DataAreCorrupted = new TransitionAnswer(ConstantTable.Get(20));
            NoInformationFound = new TransitionAnswer(ConstantTable.Get(5));
            DataExceededExpectation = new TransitionAnswer(ConstantTable.Get(28));
        }
    }
}
