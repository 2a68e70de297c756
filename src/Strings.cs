/*
 * Serves localized text as static read-only properties, each looking up the resource key spelled
 * exactly like its own name through one shared ResourceManager. The manager is created on the
 * first read of ResourceManager, either directly or through any string property, and is then kept
 * in a static field for reuse. Culture holds the culture passed to every lookup, so setting it
 * changes the language of all later reads across the process, not just one thread. No property
 * keeps its result, so each read is a fresh lookup made with whatever culture is in force at that
 * moment.
 */
namespace OblaVo.Bacchus.Windows.Occurrences
{
    /// <summary>
    /// GeneratedCode marks the class as tool output, so analyzers that skip generated code leave it
    /// alone. DebuggerNonUserCode and CompilerGenerated make the debugger step over these getters
    /// by default instead of stopping inside them.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Strings
    {
        /// <summary>
        /// Stays null until the ResourceManager getter first runs, then holds that single manager
        /// for the rest of the application domain's life; no code here resets it.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Null by default. When it is null, ResourceManager.GetString uses the calling thread's
        /// CurrentUICulture, so each thread can get text in its own UI language until something
        /// sets Culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The class is public but its constructor is internal, so outside code cannot create
        /// instances; every useful member is static and no instance is needed. The attribute quiets
        /// the analyzer rule about private or internal code that nothing calls.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings()
        {
        }
        
        /// <summary>
        /// EditorBrowsableState.Advanced hides this property from completion lists in editors set
        /// to hide advanced members, while still leaving it callable. Code that needs lookups the
        /// typed properties don't offer, such as a key chosen at run time, can use it directly.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // ReferenceEquals tests for null without going through any overloaded equality
                // operator, so the check is a plain reference comparison. It succeeds only on the
                // first call, or on calls that race it before the field is set.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the embedded .resources name in this assembly, and
                    // satellite assemblies for other cultures are located relative to
                    // typeof(Strings).Assembly. A mismatch does not fail here; constructing the
                    // manager loads nothing, and the MissingManifestResourceException appears only
                    // at the first GetString.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("OblaVo.Bacchus.Windows.Occurrences.Strings", typeof(Strings).Assembly);
                    // The manager is built in a local and only then stored, so the field only ever
                    // holds a fully built manager. If two threads make the first read together,
                    // each may build its own; the last assignment is kept, and both read the same
                    // resources, so they return the same text.
                    resourceMan = temp;
                }
                // Every string property below calls this getter, so whichever property is read
                // first pays the one-time cost of creating the manager.
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Holds one process-wide culture override for every property in this class. Worked
        /// example: with Culture set to de-AT, a lookup tries the de-AT satellite, then de, then
        /// the neutral resources in the main assembly, and returns the first match it finds.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                // Returns null until something assigns a culture, which means lookups are
                // following the thread's CurrentUICulture rather than a fixed culture.
                return resourceCulture;
            }
            set
            {
                // No validation and no locking: the value takes effect for the next lookup on any
                // thread. Assigning null brings back the default of following each thread's
                // CurrentUICulture.
                resourceCulture = value;
            }
        }
        
        public static string SAcceptOccurenceIncidentNotSpecifiedError
        {
            get
            {
                // Uses the key spelled the same as the property. If no culture in the fallback
                // chain holds the key, GetString returns null instead of throwing, so callers can
                // receive null here.
                return ResourceManager.GetString("SAcceptOccurenceIncidentNotSpecifiedError", resourceCulture);
            }
        }
        
        public static string SAcceptOccurenceMatchingIncidentNotSpecifiedError
        {
            get
            {
                // ResourceManager matches keys case-sensitively unless IgnoreCase is set, and
                // nothing here sets it. The literal must match the resx entry letter for letter,
                // including case.
                return ResourceManager.GetString("SAcceptOccurenceMatchingIncidentNotSpecifiedError", resourceCulture);
            }
        }
        
        public static string SAcceptOccurrenceDialogMatchedOnEventDate
        {
            get
            {
                // The text is resolved at call time. A caller that stores the returned string
                // keeps the old language if Culture changes later and must read the property again
                // to get the new text.
                return ResourceManager.GetString("SAcceptOccurrenceDialogMatchedOnEventDate", resourceCulture);
            }
        }
        
        public static string SAcceptOccurrenceDialogNoMatchesFound
        {
            get
            {
                // ResourceManager caches each culture's ResourceSet after it is first loaded, so
                // repeated reads of this property are dictionary lookups rather than new reads
                // from the assembly.
                return ResourceManager.GetString("SAcceptOccurrenceDialogNoMatchesFound", resourceCulture);
            }
        }
        
        public static string SActionsCountLabelTooltip
        {
            get
            {
                // Same pattern as every other getter: key equals property name, culture from
                // resourceCulture. Only the string literal decides what text comes back; the
                // property name is just the public handle.
                return ResourceManager.GetString("SActionsCountLabelTooltip", resourceCulture);
            }
        }
        
        public static string SActionsRegisterName
        {
            get
            {
                // A culture whose satellite lacks this key falls back to a parent culture for this
                // entry alone, so one screen can mix languages when a translation is only partly
                // filled in.
                return ResourceManager.GetString("SActionsRegisterName", resourceCulture);
            }
        }
        
        public static string SActionsViewHeader
        {
            get
            {
                return ResourceManager.GetString("SActionsViewHeader", resourceCulture);
            }
        }
        
        public static string SAddClassificationItemTooltip
        {
            get
            {
                // Renaming this property with a refactoring tool changes the name but not the
                // string literal. The lookup keeps working only while the literal and the resx key
                // stay the same.
                return ResourceManager.GetString("SAddClassificationItemTooltip", resourceCulture);
            }
        }
        
        public static string SAddClassificationKeywordText
        {
            get
            {
                return ResourceManager.GetString("SAddClassificationKeywordText", resourceCulture);
            }
        }
        
        public static string SAddEditNoteText
        {
            get
            {
                return ResourceManager.GetString("SAddEditNoteText", resourceCulture);
            }
        }
        
        public static string SAdditionalColumnNameContainsComma
        {
            get
            {
                // Returns the stored text unchanged. The getter does no trimming, formatting or
                // null substitution, so what the resource file holds is exactly what the caller
                // receives.
                return ResourceManager.GetString("SAdditionalColumnNameContainsComma", resourceCulture);
            }
        }
        
        public static string SAdditionalColumnNameMandatoryRule
        {
            get
            {
                return ResourceManager.GetString("SAdditionalColumnNameMandatoryRule", resourceCulture);
            }
        }
        
        public static string SAdditionalColumnNameNotUnique
        {
            get
            {
                return ResourceManager.GetString("SAdditionalColumnNameNotUnique", resourceCulture);
            }
        }
        
        public static string SAdditionalColumnNameReservedName
        {
            get
            {
                // The lookup passes resourceCulture as a parameter, not Thread.CurrentUICulture.
                // Once Culture is set, changing a thread's UI culture no longer affects this text.
                return ResourceManager.GetString("SAdditionalColumnNameReservedName", resourceCulture);
            }
        }
        
        public static string SAdditionalColumnNameStartsWithNumber
        {
            get
            {
                return ResourceManager.GetString("SAdditionalColumnNameStartsWithNumber", resourceCulture);
            }
        }
        
        public static string SAllLabel
        {
            get
            {
                return ResourceManager.GetString("SAllLabel", resourceCulture);
            }
        }
        
        public static string SAllListsLabel
        {
            get
            {
                // Each read makes one GetString call. A caller reading this inside a loop repeats
                // the lookup each time; storing the result once is equivalent as long as Culture
                // does not change during the loop.
                return ResourceManager.GetString("SAllListsLabel", resourceCulture);
            }
        }
        
        public static string SAllOccurrenceTypesLabel
        {
            get
            {
                return ResourceManager.GetString("SAllOccurrenceTypesLabel", resourceCulture);
            }
        }
        
        public static string SArchiveButtonLabel
        {
            get
            {
                // Missing resources surface only when a property is read. If the manifest name
                // from the ResourceManager getter is wrong, the exception shows up at the first
                // read of any property, such as this one, not at startup.
                return ResourceManager.GetString("SArchiveButtonLabel", resourceCulture);
            }
        }
        
        public static string SArchiveFormPromptText
        {
            get
            {
                return ResourceManager.GetString("SArchiveFormPromptText", resourceCulture);
            }
        }
        
        public static string SArchiveFormsOnDeletePromptText
        {
            get
            {
                // The key and the property name are the same literal here as well, so the resx
                // entry has to carry this exact spelling for the lookup to succeed.
                return ResourceManager.GetString("SArchiveFormsOnDeletePromptText", resourceCulture);
            }
        }
        
        public static string SAssignedOnSaveLabel
        {
            get
            {
                return ResourceManager.GetString("SAssignedOnSaveLabel", resourceCulture);
            }
        }
        
        public static string SAttachmentsViewHeader
        {
            get
            {
                return ResourceManager.GetString("SAttachmentsViewHeader", resourceCulture);
            }
        }
        
        public static string SAuditAssociatedFindingsPrommpt
        {
            get
            {
                // The key is spelled exactly as the property name, including its letter sequence.
                // Changing the spelling on only one side, here or in the resx, makes GetString
                // return null.
                return ResourceManager.GetString("SAuditAssociatedFindingsPrommpt", resourceCulture);
            }
        }
        
        public static string SAuditAssociatedFindingsSingleDeletePrompt
        {
            get
            {
                return ResourceManager.GetString("SAuditAssociatedFindingsSingleDeletePrompt", resourceCulture);
            }
        }
        
        public static string SBrowseForClassificationLabel
        {
            get
            {
                return ResourceManager.GetString("SBrowseForClassificationLabel", resourceCulture);
            }
        }
        
        public static string SConfidentialTooltip
        {
            get
            {
                // Reading a property after Culture has been set to a culture that has no satellite
                // assembly is not an error. The lookup falls back to the neutral resources in the
                // main assembly.
                return ResourceManager.GetString("SConfidentialTooltip", resourceCulture);
            }
        }
        
        public static string SControlTypeTooltip
        {
            get
            {
                return ResourceManager.GetString("SControlTypeTooltip", resourceCulture);
            }
        }
        
        public static string SDataTypeTooltip
        {
            get
            {
                return ResourceManager.GetString("SDataTypeTooltip", resourceCulture);
            }
        }
        
        public static string SDefaultDateTimeText
        {
            get
            {
                // GetString returns a string even if the stored value looks like a date or number;
                // nothing here parses it or applies culture-specific formatting to it.
                return ResourceManager.GetString("SDefaultDateTimeText", resourceCulture);
            }
        }
        
        public static string SDefaultValueManagedListWarning
        {
            get
            {
                return ResourceManager.GetString("SDefaultValueManagedListWarning", resourceCulture);
            }
        }
        
        public static string SDefaultValueTooltip
        {
            get
            {
                return ResourceManager.GetString("SDefaultValueTooltip", resourceCulture);
            }
        }
        
        public static string SDeleteActionDialogTitle
        {
            get
            {
                // Every lookup shares the one static manager and the one static culture, so two
                // callers on different threads both get text in the language chosen by the last
                // Culture assignment.
                return ResourceManager.GetString("SDeleteActionDialogTitle", resourceCulture);
            }
        }
        
        public static string SDeleteActionLabel
        {
            get
            {
                return ResourceManager.GetString("SDeleteActionLabel", resourceCulture);
            }
        }
        
        public static string SDeleteActionWithOwnersLabel
        {
            get
            {
                return ResourceManager.GetString("SDeleteActionWithOwnersLabel", resourceCulture);
            }
        }
        
        public static string SDeleteAttachmentDialogTitle
        {
            get
            {
                return ResourceManager.GetString("SDeleteAttachmentDialogTitle", resourceCulture);
            }
        }
        
        public static string SDeleteAttachmentLabel
        {
            get
            {
                return ResourceManager.GetString("SDeleteAttachmentLabel", resourceCulture);
            }
        }
        
        public static string SDeleteClassificationDialogTitle
        {
            get
            {
                // Like every getter here, it reads resourceCulture directly rather than through
                // the Culture property, though both reach the same field and give the same result.
                return ResourceManager.GetString("SDeleteClassificationDialogTitle", resourceCulture);
            }
        }
        
        public static string SDeleteClassificationLabel
        {
            get
            {
                return ResourceManager.GetString("SDeleteClassificationLabel", resourceCulture);
            }
        }
        
        public static string SDeleteFindingsDialogTitle
        {
            get
            {
                return ResourceManager.GetString("SDeleteFindingsDialogTitle", resourceCulture);
            }
        }
        
        public static string SDeleteFindingsLabel
        {
            get
            {
                return ResourceManager.GetString("SDeleteFindingsLabel", resourceCulture);
            }
        }
        
        public static string SDeleteFormsPromptText
        {
            get
            {
                return ResourceManager.GetString("SDeleteFormsPromptText", resourceCulture);
            }
        }
        
        public static string SDeleteIncidentClassificationLabel
        {
            get
            {
                return ResourceManager.GetString("SDeleteIncidentClassificationLabel", resourceCulture);
            }
        }
        
        public static string SDeleteIncidentTemplateLabel
        {
            get
            {
                return ResourceManager.GetString("SDeleteIncidentTemplateLabel", resourceCulture);
            }
        }
        
        public static string SDeleteIncidentTemplatesDialogTitle
        {
            get
            {
                return ResourceManager.GetString("SDeleteIncidentTemplatesDialogTitle", resourceCulture);
            }
        }
        
        public static string SDeleteOccurrenceDialogTitle
        {
            get
            {
                // Adding a new string means adding a property with this same two-line body and a
                // resx entry with the matching key; a typo on either side shows up only as null at
                // run time.
                return ResourceManager.GetString("SDeleteOccurrenceDialogTitle", resourceCulture);
            }
        }
        
        public static string SDeleteOccurrenceLabel
        {
            get
            {
                return ResourceManager.GetString("SDeleteOccurrenceLabel", resourceCulture);
            }
        }
        
        public static string SDeleteRiskAssessmentDialogTitle
        {
            get
            {
                return ResourceManager.GetString("SDeleteRiskAssessmentDialogTitle", resourceCulture);
            }
        }
        
        public static string SDeleteRiskAssessmentNoFindingsLabel
        {
            get
            {
                return ResourceManager.GetString("SDeleteRiskAssessmentNoFindingsLabel", resourceCulture);
            }
        }
        
        public static string SDeleteRiskAssessmentsWithOwners
        {
            get
            {
                return ResourceManager.GetString("SDeleteRiskAssessmentsWithOwners", resourceCulture);
            }
        }
        
        public static string SDeleteRiskAssessmentTemplateDialogTitle
        {
            get
            {
                return ResourceManager.GetString("SDeleteRiskAssessmentTemplateDialogTitle", resourceCulture);
            }
        }
        
        public static string SDeleteRiskAssessmentTemplateLabel
        {
            get
            {
                // The lookup walks from the specific culture toward the neutral one. Worked
                // example: for fr-CA it tries fr-CA, then fr, then neutral, stopping at the first
                // satellite that holds this key.
                return ResourceManager.GetString("SDeleteRiskAssessmentTemplateLabel", resourceCulture);
            }
        }
        
        public static string SDeleteRiskAssessmentWithFindingLabel
        {
            get
            {
                return ResourceManager.GetString("SDeleteRiskAssessmentWithFindingLabel", resourceCulture);
            }
        }
        
        public static string SDeleteStageDialogTitle
        {
            get
            {
                return ResourceManager.GetString("SDeleteStageDialogTitle", resourceCulture);
            }
        }
        
        public static string SDeleteStageLabel
        {
            get
            {
                return ResourceManager.GetString("SDeleteStageLabel", resourceCulture);
            }
        }
        
        public static string SDeleteStageWithOwnersLabel
        {
            get
            {
                return ResourceManager.GetString("SDeleteStageWithOwnersLabel", resourceCulture);
            }
        }
        
        public static string SDeleteStandardEventTemplateClassificationDialogTitle
        {
            get
            {
                // The property is static and read-only. Nothing can override the text from code
                // except by changing Culture, which switches the source of every property
                // together.
                return ResourceManager.GetString("SDeleteStandardEventTemplateClassificationDialogTitle", resourceCulture);
            }
        }
        
        public static string SDeleteStandardEventTemplateClassificationLabel
        {
            get
            {
                return ResourceManager.GetString("SDeleteStandardEventTemplateClassificationLabel", resourceCulture);
            }
        }
        
        public static string SDeleteStandardEventTemplateLabel
        {
            get
            {
                return ResourceManager.GetString("SDeleteStandardEventTemplateLabel", resourceCulture);
            }
        }
        
        public static string SDeleteStandardEventTemplateRiskAssessmentsDialogTitle
        {
            get
            {
                return ResourceManager.GetString("SDeleteStandardEventTemplateRiskAssessmentsDialogTitle", resourceCulture);
            }
        }
        
        public static string SDeleteStandardEventTemplateRiskAssessmentsLabel
        {
            get
            {
                return ResourceManager.GetString("SDeleteStandardEventTemplateRiskAssessmentsLabel", resourceCulture);
            }
        }
        
        public static string SDeleteStandardEventTemplatesDialogTitle
        {
            get
            {
                return ResourceManager.GetString("SDeleteStandardEventTemplatesDialogTitle", resourceCulture);
            }
        }
        
        public static string SDynamicAndNameMandatory
        {
            get
            {
                // Holding the manager in one static field means every property here reads from the
                // same manager instance and so from the same cached ResourceSets.
                return ResourceManager.GetString("SDynamicAndNameMandatory", resourceCulture);
            }
        }
        
        public static string SEditOccurrenceTypeDialogFormCompletionGroupLabel
        {
            get
            {
                return ResourceManager.GetString("SEditOccurrenceTypeDialogFormCompletionGroupLabel", resourceCulture);
            }
        }
        
        public static string SEditTeamMemberDialogPromptText
        {
            get
            {
                return ResourceManager.GetString("SEditTeamMemberDialogPromptText", resourceCulture);
            }
        }
        
        public static string SEditTeamMemberDialogTitle
        {
            get
            {
                return ResourceManager.GetString("SEditTeamMemberDialogTitle", resourceCulture);
            }
        }
        
        public static string SEmptyPropertiesLabel
        {
            get
            {
                return ResourceManager.GetString("SEmptyPropertiesLabel", resourceCulture);
            }
        }
        
        public static string SEnterALocationPrompt
        {
            get
            {
                return ResourceManager.GetString("SEnterALocationPrompt", resourceCulture);
            }
        }
        
        public static string SFieldDeletePrompt
        {
            get
            {
                // A null result can come from a missing key or from a resx value that was stored
                // as null. The getter treats both the same way and passes the null through.
                return ResourceManager.GetString("SFieldDeletePrompt", resourceCulture);
            }
        }
        
        public static string SFieldNameTooltip
        {
            get
            {
                return ResourceManager.GetString("SFieldNameTooltip", resourceCulture);
            }
        }
        
        public static string SFieldPropertiesControlTypeUneditableSaveWarning
        {
            get
            {
                return ResourceManager.GetString("SFieldPropertiesControlTypeUneditableSaveWarning", resourceCulture);
            }
        }
        
        public static string SFieldPropertiesNewSaveWarning
        {
            get
            {
                return ResourceManager.GetString("SFieldPropertiesNewSaveWarning", resourceCulture);
            }
        }
        
        public static string SFieldPropertiesNewSaveWithControlTypeWarning
        {
            get
            {
                // Lookups do not throw for an unknown culture name because Culture takes a
                // CultureInfo object, not a string. Any culture that exists on the machine is
                // accepted, and missing satellites fall back.
                return ResourceManager.GetString("SFieldPropertiesNewSaveWithControlTypeWarning", resourceCulture);
            }
        }
        
        public static string SFindingsViewHeader
        {
            get
            {
                return ResourceManager.GetString("SFindingsViewHeader", resourceCulture);
            }
        }
        
        public static string SForceSingleLineTooltip
        {
            get
            {
                return ResourceManager.GetString("SForceSingleLineTooltip", resourceCulture);
            }
        }
        
        public static string SFormInUseError
        {
            get
            {
                // The getter never touches the thread's culture state; it reads only the static
                // field and the shared manager, so it has no side effects beyond the manager's own
                // caching.
                return ResourceManager.GetString("SFormInUseError", resourceCulture);
            }
        }
        
        public static string SFreeSizingTooltip
        {
            get
            {
                return ResourceManager.GetString("SFreeSizingTooltip", resourceCulture);
            }
        }
        
        public static string SIncidentCreateFailedText
        {
            get
            {
                return ResourceManager.GetString("SIncidentCreateFailedText", resourceCulture);
            }
        }
        
        public static string SIncidentCreatorLabel
        {
            get
            {
                return ResourceManager.GetString("SIncidentCreatorLabel", resourceCulture);
            }
        }
        
        public static string SIncidentRecordCreatedConfirmationLabel
        {
            get
            {
                return ResourceManager.GetString("SIncidentRecordCreatedConfirmationLabel", resourceCulture);
            }
        }
        
        public static string SIncidentsRegisterName
        {
            get
            {
                // Nothing in this class checks whether a value is empty. An empty entry in the
                // resx comes back as an empty string, not null.
                return ResourceManager.GetString("SIncidentsRegisterName", resourceCulture);
            }
        }
        
        public static string SIncidentTabCaption
        {
            get
            {
                return ResourceManager.GetString("SIncidentTabCaption", resourceCulture);
            }
        }
        
        public static string SIncidentTypeName
        {
            get
            {
                return ResourceManager.GetString("SIncidentTypeName", resourceCulture);
            }
        }
        
        public static string SInvalidClassificationMoveCaption
        {
            get
            {
                return ResourceManager.GetString("SInvalidClassificationMoveCaption", resourceCulture);
            }
        }
        
        public static string SInvalidClassificationMoveText
        {
            get
            {
                // Reads the key of the same name with the override culture. Until Culture is set,
                // each calling thread's UI culture decides which satellite is searched first.
                return ResourceManager.GetString("SInvalidClassificationMoveText", resourceCulture);
            }
        }
        
        public static string SInvalidCode
        {
            get
            {
                return ResourceManager.GetString("SInvalidCode", resourceCulture);
            }
        }
        
        public static string SInvalidQuickAddClasificationItemCode
        {
            get
            {
                // The key must match letter for letter, including the spelling used in both the
                // property name and the literal; an edit to one side alone makes the lookup come
                // back null.
                return ResourceManager.GetString("SInvalidQuickAddClasificationItemCode", resourceCulture);
            }
        }
        
        public static string SIsConfidentialTooltip
        {
            get
            {
                return ResourceManager.GetString("SIsConfidentialTooltip", resourceCulture);
            }
        }
        
        public static string SIsMatchingTooltip
        {
            get
            {
                return ResourceManager.GetString("SIsMatchingTooltip", resourceCulture);
            }
        }
        
        public static string SIsSummaryTooltip
        {
            get
            {
                return ResourceManager.GetString("SIsSummaryTooltip", resourceCulture);
            }
        }
        
        public static string SLabelJustificationTooltip
        {
            get
            {
                return ResourceManager.GetString("SLabelJustificationTooltip", resourceCulture);
            }
        }
        
        public static string SLabelTooltip
        {
            get
            {
                // When Culture is null, the culture search is decided per call. The same property
                // read on two threads with different UI cultures can return different text at the
                // same moment.
                return ResourceManager.GetString("SLabelTooltip", resourceCulture);
            }
        }
        
        public static string SLabelWidthTooltip
        {
            get
            {
                return ResourceManager.GetString("SLabelWidthTooltip", resourceCulture);
            }
        }
        
        public static string SListHasBeenDeleted
        {
            get
            {
                return ResourceManager.GetString("SListHasBeenDeleted", resourceCulture);
            }
        }
        
        public static string SMainOccurrenceHeader
        {
            get
            {
                return ResourceManager.GetString("SMainOccurrenceHeader", resourceCulture);
            }
        }
        
        public static string SManageMultipleOccurrencesCreateNewText
        {
            get
            {
                return ResourceManager.GetString("SManageMultipleOccurrencesCreateNewText", resourceCulture);
            }
        }
        
        public static string SManageMultipleOccurrencesSpecifyExistingText
        {
            get
            {
                return ResourceManager.GetString("SManageMultipleOccurrencesSpecifyExistingText", resourceCulture);
            }
        }
        
        public static string SManageSingleOccurrenceNewIncident
        {
            get
            {
                return ResourceManager.GetString("SManageSingleOccurrenceNewIncident", resourceCulture);
            }
        }
        
        public static string SManageSingleOccurrenceSpecifyExistingText
        {
            get
            {
                return ResourceManager.GetString("SManageSingleOccurrenceSpecifyExistingText", resourceCulture);
            }
        }
        
        public static string SMatchingIncidentsGroupHeader1Day
        {
            get
            {
                // The key literal contains a digit like the property name, and ResourceManager
                // does not treat it specially. It is just part of the exact key to match.
                return ResourceManager.GetString("SMatchingIncidentsGroupHeader1Day", resourceCulture);
            }
        }
        
        public static string SMatchingIncidentsGroupHeader2Day
        {
            get
            {
                return ResourceManager.GetString("SMatchingIncidentsGroupHeader2Day", resourceCulture);
            }
        }
        
        public static string SMatchingIncidentsGroupHeaderExact
        {
            get
            {
                return ResourceManager.GetString("SMatchingIncidentsGroupHeaderExact", resourceCulture);
            }
        }
        
        public static string SMinimumHeightPropertyLabel
        {
            get
            {
                return ResourceManager.GetString("SMinimumHeightPropertyLabel", resourceCulture);
            }
        }
        
        public static string SMultiSelectTooltip
        {
            get
            {
                return ResourceManager.GetString("SMultiSelectTooltip", resourceCulture);
            }
        }
        
        public static string SNoPublishedTemplatesText
        {
            get
            {
                // Strings are returned by reference from the cached ResourceSet, and .NET strings
                // are immutable, so callers cannot change the stored text through the value they
                // receive.
                return ResourceManager.GetString("SNoPublishedTemplatesText", resourceCulture);
            }
        }
        
        public static string SNoPublishedWizardsText
        {
            get
            {
                return ResourceManager.GetString("SNoPublishedWizardsText", resourceCulture);
            }
        }
        
        public static string SNoReportTypeJobRolesAssociated
        {
            get
            {
                return ResourceManager.GetString("SNoReportTypeJobRolesAssociated", resourceCulture);
            }
        }
        
        public static string SNoTemplatesText
        {
            get
            {
                return ResourceManager.GetString("SNoTemplatesText", resourceCulture);
            }
        }
        
        public static string SOccurrenceTypeName
        {
            get
            {
                return ResourceManager.GetString("SOccurrenceTypeName", resourceCulture);
            }
        }
        
        public static string SOfficeUseTooltip
        {
            get
            {
                return ResourceManager.GetString("SOfficeUseTooltip", resourceCulture);
            }
        }
        
        public static string SPluginInitialisationError
        {
            get
            {
                // This property works through the same lazy manager as all the others. If resource
                // loading itself fails, reading it throws like any other property rather than
                // returning a fallback.
                return ResourceManager.GetString("SPluginInitialisationError", resourceCulture);
            }
        }
        
        public static string SPluginUnhandledException
        {
            get
            {
                return ResourceManager.GetString("SPluginUnhandledException", resourceCulture);
            }
        }
        
        public static string SRaisedFromFindingDescription
        {
            get
            {
                return ResourceManager.GetString("SRaisedFromFindingDescription", resourceCulture);
            }
        }
        
        public static string SReasonRequired
        {
            get
            {
                return ResourceManager.GetString("SReasonRequired", resourceCulture);
            }
        }
        
        public static string SRecordsCountLabel
        {
            get
            {
                // Each lookup is independent; reading one property never loads or changes text for
                // another, apart from the shared per-culture ResourceSet cache.
                return ResourceManager.GetString("SRecordsCountLabel", resourceCulture);
            }
        }
        
        public static string SReinstateButtonLabel
        {
            get
            {
                return ResourceManager.GetString("SReinstateButtonLabel", resourceCulture);
            }
        }
        
        public static string SRemoveOccurrenceTypesDialogTitle
        {
            get
            {
                return ResourceManager.GetString("SRemoveOccurrenceTypesDialogTitle", resourceCulture);
            }
        }
        
        public static string SRemoveOccurrenceTypesLabel
        {
            get
            {
                return ResourceManager.GetString("SRemoveOccurrenceTypesLabel", resourceCulture);
            }
        }
        
        public static string SRemoveTeamMembersDialogTitle
        {
            get
            {
                return ResourceManager.GetString("SRemoveTeamMembersDialogTitle", resourceCulture);
            }
        }
        
        public static string SRemoveTeamMembersLabel
        {
            get
            {
                return ResourceManager.GetString("SRemoveTeamMembersLabel", resourceCulture);
            }
        }
        
        public static string SReopenIncidentDialogPrompt
        {
            get
            {
                return ResourceManager.GetString("SReopenIncidentDialogPrompt", resourceCulture);
            }
        }
        
        public static string SReopenIncidentSubject
        {
            get
            {
                // Culture-sensitive lookups depend on satellite assemblies deployed beside the
                // main one. If a satellite is absent, this text silently comes from a parent
                // culture.
                return ResourceManager.GetString("SReopenIncidentSubject", resourceCulture);
            }
        }
        
        public static string SReopenStageDialogPrompt
        {
            get
            {
                return ResourceManager.GetString("SReopenStageDialogPrompt", resourceCulture);
            }
        }
        
        public static string SReopenStageSubject
        {
            get
            {
                return ResourceManager.GetString("SReopenStageSubject", resourceCulture);
            }
        }
        
        public static string SReportItemConfidentialByDefaultLabel
        {
            get
            {
                return ResourceManager.GetString("SReportItemConfidentialByDefaultLabel", resourceCulture);
            }
        }
        
        public static string SReportTypeImageFileSizeExceeded
        {
            get
            {
                return ResourceManager.GetString("SReportTypeImageFileSizeExceeded", resourceCulture);
            }
        }
        
        public static string SRiskAssessmentMetricTooltip
        {
            get
            {
                return ResourceManager.GetString("SRiskAssessmentMetricTooltip", resourceCulture);
            }
        }
        
        public static string SSearchForClassificationLabel
        {
            get
            {
                // The key matches the property name exactly. GetString searches only the resources
                // under this manager's base name, so entries in other resx files of the assembly
                // are never seen here.
                return ResourceManager.GetString("SSearchForClassificationLabel", resourceCulture);
            }
        }
        
        public static string SSearchForLabel
        {
            get
            {
                return ResourceManager.GetString("SSearchForLabel", resourceCulture);
            }
        }
        
        public static string SStageSaveRequiredDialogTitle
        {
            get
            {
                return ResourceManager.GetString("SStageSaveRequiredDialogTitle", resourceCulture);
            }
        }
        
        public static string SStageSaveRequiredLabel
        {
            get
            {
                return ResourceManager.GetString("SStageSaveRequiredLabel", resourceCulture);
            }
        }
        
        public static string SStagesRegisterName
        {
            get
            {
                // Switching Culture between two reads of this property gives two different
                // strings. Anything built from the first read is not updated automatically.
                return ResourceManager.GetString("SStagesRegisterName", resourceCulture);
            }
        }
        
        public static string SStageWorkflowCannotStartTooltip
        {
            get
            {
                return ResourceManager.GetString("SStageWorkflowCannotStartTooltip", resourceCulture);
            }
        }
        
        public static string SStandardEventIncidentCreatorLabel
        {
            get
            {
                return ResourceManager.GetString("SStandardEventIncidentCreatorLabel", resourceCulture);
            }
        }
        
        public static string StageWorkflowCompletedTooltip
        {
            get
            {
                // This property and its key do not start with the S prefix most members here use.
                // The lookup takes the literal as written, so the resx entry must also lack the
                // prefix.
                return ResourceManager.GetString("StageWorkflowCompletedTooltip", resourceCulture);
            }
        }
        
        public static string StageWorkflowStartedTooltip
        {
            get
            {
                // Like the property above, its name and key share the same unprefixed spelling.
                // Adding an S to the property name alone would leave the literal, and so the
                // lookup, unchanged.
                return ResourceManager.GetString("StageWorkflowStartedTooltip", resourceCulture);
            }
        }
        
        public static string STargetDurationEmpty
        {
            get
            {
                return ResourceManager.GetString("STargetDurationEmpty", resourceCulture);
            }
        }
        
        public static string STargetDurationFormat
        {
            get
            {
                // Returns the stored text exactly as written. Nothing here calls string.Format or
                // substitutes values, so any filling in has to happen in the caller.
                return ResourceManager.GetString("STargetDurationFormat", resourceCulture);
            }
        }
        
        public static string STargetDurationNotSetLabel
        {
            get
            {
                // The read goes through the same null-check path in the ResourceManager getter.
                // After the first property read anywhere, that check only returns the cached
                // manager.
                return ResourceManager.GetString("STargetDurationNotSetLabel", resourceCulture);
            }
        }
        
        public static string STeamMembersViewHeader
        {
            get
            {
                return ResourceManager.GetString("STeamMembersViewHeader", resourceCulture);
            }
        }
        
        public static string SUsedFieldDeletePrompt
        {
            get
            {
                // Like every other string property, this is a thin lookup. Changing its text means
                // editing the resx entry for the matching key in each culture, not this code.
                return ResourceManager.GetString("SUsedFieldDeletePrompt", resourceCulture);
            }
        }
    }
}
