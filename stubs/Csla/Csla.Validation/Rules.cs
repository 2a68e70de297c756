// Replacement of the CSLA members this module uses: RuleHandler, RuleArgs, RuleSeverity, BrokenRule and ValidationException.
using System;

namespace Csla.Validation
{
    /// <summary>A validation rule: returns false when the rule is broken (it sets e.Description).</summary>
    public delegate bool RuleHandler(object target, RuleArgs e);

    /// <summary>How serious a broken rule is; only errors make an object invalid.</summary>
    public enum RuleSeverity
    {
        Error,
        Warning,
        Information
    }

    /// <summary>Arguments passed to a rule: the property it checks; the rule sets the description (and severity) of its failure.</summary>
    [Serializable]
    public class RuleArgs
    {
        private readonly string mPropertyName;
        private string mDescription;
        private RuleSeverity mSeverity = RuleSeverity.Error;

        public RuleArgs(string propertyName)
        {
            mPropertyName = propertyName;
        }

        /// <summary>The property the rule checks.</summary>
        public string PropertyName
        {
            get { return mPropertyName; }
        }

        /// <summary>Text of the broken rule, set by the rule.</summary>
        public string Description
        {
            get { return mDescription; }
            set { mDescription = value; }
        }

        /// <summary>Severity given to the rule when it is broken.</summary>
        public RuleSeverity Severity
        {
            get { return mSeverity; }
            set { mSeverity = value; }
        }
    }

    /// <summary>A rule that failed: its name, text, property and severity.</summary>
    [Serializable]
    public class BrokenRule
    {
        private string mRuleName;
        private string mDescription;
        private string mProperty;
        private RuleSeverity mSeverity;

        public BrokenRule(string ruleName, string description, string property)
            : this(ruleName, description, property, RuleSeverity.Error)
        {
        }

        public BrokenRule(string ruleName, string description, string property, RuleSeverity severity)
        {
            mRuleName = ruleName;
            mDescription = description;
            mProperty = property;
            mSeverity = severity;
        }

        /// <summary>Name of the rule (rule://method/property for rules added through ValidationRules).</summary>
        public string RuleName
        {
            get { return mRuleName; }
            protected set { mRuleName = value; }
        }

        /// <summary>Text describing the broken rule.</summary>
        public string Description
        {
            get { return mDescription; }
            set { mDescription = value; }
        }

        /// <summary>The property the rule belongs to.</summary>
        public string Property
        {
            get { return mProperty; }
            protected set { mProperty = value; }
        }

        /// <summary>How serious the broken rule is.</summary>
        public RuleSeverity Severity
        {
            get { return mSeverity; }
            protected set { mSeverity = value; }
        }

        public override string ToString()
        {
            return mDescription ?? string.Empty;
        }
    }

    /// <summary>Thrown when an invalid object is saved or a rule fails to run.</summary>
    [Serializable]
    public class ValidationException : Exception
    {
        public ValidationException(string message)
            : base(message)
        {
        }

        protected ValidationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
