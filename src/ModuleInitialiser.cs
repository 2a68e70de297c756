/*
 * Connects the occurrences module to its host and keeps list and field metadata current.
 * Initialise registers reference lists and classification lists with the list factory and builds a
 * dynamic field on the "Occurrence" descriptor for each UI element. It also adds attachment
 * descriptors, fills the command logic store and takes over the host's new-window delegate. After
 * that, event-channel notifications, the host's ListUpdated event and ListsUpdated calls
 * re-register lists and rebuild fields, and these calls are marshalled onto the host control's
 * thread where shown. Initialise and Uninitialise each run at most once per instance.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.BusinessObjects.Core.ReferenceLists;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.WindowManagement;
using OblaVo.Bacchus.Common.Windows.WindowRegistration;
using OblaVo.Bacchus.Core.Components;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.NewCommonInterfaces;
using OblaVo.Bacchus.Windows.Occurrences.Command_Logic;
using OblaVo.Bacchus.Windows.Occurrences.Factories;
using OblaVo.CommonStructures;
using OblaVo.Filters;
using OblaVo.Filters.Conditions;
using OblaVo.Observer;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    /// <summary>
    /// Receives channel notifications as an ISubscriber and also serves as the host's window
    /// provider through GetWindow, GetLegacyWindow and GetLegacyWizard.
    /// </summary>
    public class ModuleInitialiser : ISubscriber
    {
        #region Constants

        /// <summary>
        /// Name of the event channel and also the list name matched exactly in DoUpdateLists.
        /// </summary>
        private const string UIElementChannelName = "UIElement";
        private const string ListDefinitionChannelName = "ListDefinition";
        /// <summary>
        /// Serves both as an event channel name and as the list name asked of LookupListCache in
        /// FetchClassificationLists.
        /// </summary>
        private const string ClassificationListTypeChannelName = "ClassificationListType";
        /// <summary>
        /// Prefix of classification list keys, for example "ClassificationItem-5", and the prefix
        /// DoUpdateLists matches to spot new classification types.
        /// </summary>
        private const string ClassificationItemName = "ClassificationItem";

        #endregion // Constants

        #region Fields

        /// <summary>
        /// Neither flag is ever cleared, so an instance that has been uninitialised ignores any
        /// later Initialise call.
        /// </summary>
        private bool mInitialised;
        private bool mUninitialised;
        /// <summary>
        /// Stays null until Initialise runs, and ListsUpdated does nothing while it is null.
        /// </summary>
        private IHost mHost;

        /// <summary>
        /// These hold the host's own delegates, captured before the host is pointed at GetWindow;
        /// Uninitialise clears them so the legacy lookups then return null.
        /// </summary>
        private GetWindowDelegate mGetLegacyWindowDelegate;
        private GetWizardDelegate mGetWizardDelegate;
        /// <summary>
        /// Window start of the last batch handled by DoUpdateLists; MinValue means no batch has
        /// been handled yet.
        /// </summary>
        private DateTime mWindowStart = DateTime.MinValue;

        #endregion // Fields

        #region Construction

        public ModuleInitialiser()
        {
        }

        #endregion // Construction

        #region Methods

        /// <summary>
        /// Later calls return at once, so a second host passed in is ignored.
        /// </summary>
        public void Initialise(IHost host)
        {
            if (mInitialised) return;

            mInitialised = true;

            // Hooked first so that any typed-list request raised during the steps below already
            // reaches SupplyDynamicDescriptors.
            BusinessObjectTypeFactory.Instance.ReplaceTypedList += SupplyDynamicDescriptors;

            // Must be assigned before the ListUpdated hook, because ReferenceListUpdated reads
            // mHost.Control.
            mHost = host;
            host.ListUpdated += ReferenceListUpdated;

            ROTableInfoList referenceListItemsList = ROTableInfoList.GetROTableInfoList();
            foreach (ROTableInfo referenceListItem in referenceListItemsList)
            {
                if (referenceListItem.FetchContext == "ReferenceListItem")
                {
                    // The key is built as "ReferenceListItem-{ID}", so ID 7 gives
                    // "ReferenceListItem-7", the same text GetReferenceListKey produces for later
                    // lookups and unregistering.
                    ListFactory.Instance.Register(referenceListItem.DisplayName, typeof(ReferenceListItem), typeof(ReferenceListItemsList), ModuleKey.OccurrencesKey, true, string.Format("{0}-{1}", "ReferenceListItem", referenceListItem.ID), referenceListItem.ID, referenceListItem.CanDelete);
                }
            }

            UIElementList uiElementList = UIElementList.GetUIElementList();
            foreach (UIElement uiElement in uiElementList)
            {
                // Each element both extends the Occurrence descriptor and is stored or replaced in
                // the module's UIElement cache.
                AddEditUIElement(uiElement);
            }

            ControlFactory.RegisterControls();

            BacchusClientMetadataProcessor.ProcessAssemblyNames(new string[] { "Bacchus.BusinessObjects.Occurrences", "Bacchus.BusinessObjects.Core" });

            // Attachment descriptors are added only for parents already in the descriptor store,
            // so this step follows the metadata processing above.
            AddStaticClientMetadata();

            CommandLogicStore.Instance.AddRange(new CommandLogicBase[]
                                                    {
                                                        new ReopenIncidentCommandLogic(), new CloseIncidentCommandLogic(),
                                                        new DeleteIncidentCommandLogic(), new OpenIncidentCommandLogic(),
                                                        new CloseStageCommandLogic(), new EditRiskAssessmentCommandLogic(),
                                                        new DeleteRiskAssessmentCommandLogic(), new AddStageCommandLogic(),
                                                        new ReopenStageCommandLogic(), new DeleteStageCommandLogic(),
                                                        new EditStageWorkflowCommandLogic(), new AddRiskAssessmentCommandLogic(),
                                                        new OpenOccurrenceCommandLogic(), new DeleteOccurrenceCommandLogic(),
                                                        new RejectOccurrenceCommandLogic(), new AcceptOccurrenceCommandLogic(),
                                                        new AddActionCommandLogic(), new EditActionCommandLogic(),
                                                        new DeleteActionCommandLogic(),
                                                        new NewFieldCommandLogic(), new EditFieldCommandLogic(),
                                                        new DeleteFieldCommandLogic(), new AddObservationFindingCommandLogic(),
                                                        new EditObservationFindingCommandLogic(), new DeleteObservationFindingCommandLogic(),
                                                        new AddTeamMemberCommandLogic(), new EditTeamMemberCommandLogic(),
                                                        new RemoveTeamMemberCommandLogic(), new ShowIncidentPropertiesCommandLogic(),
                                                        new DissociateOccurrenceCommandLogic(), new CloseActionCommandLogic(),
                                                        new NominateMainOccurrenceCommandLogic(), new TransferOccurrenceCommandLogic(),
                                                        new EditIncidentStageCommandLogic(), new DeleteNestedOccurrenceCommandLogic(),
                                                        new AddOccurrenceNoteCommandLogic(), new AddIncidentNoteCommandLogic(),
                                                        new ReInstateFormCommandLogic(), new ArchiveFormCommandLogic(),
                                                        new DeleteFormCommandLogic(), new PrintNCFindingCommandLogic(),
                                                        new ArchiveFieldCommandLogic(), new ReinstateFieldCommandLogic(),
                                                        new EditFindingClassificationsCommandLogic(), new RemoveIncidentClassificatonCommandLogic(),
                                                        new EditFindingFromClassificationListCommandLogic(), new GotoFindingFromRiskAssessmentCommandLogic(),
                                                        new ExportIncidentCommandLogic()
                                                    });

            // The legacy window and wizard delegates are read before GetNewWindowDelegate is
            // replaced, and the host's new windows are then served by GetWindow through the shared
            // window manager.
            mGetLegacyWindowDelegate = host.GetLegacyWindowDelegate;
            host.GetNewWindowDelegate = GetWindow;
            host.NewWindowManager = OblaVo.Bacchus.Common.Windows.WindowManagement.WindowManager.Instance;
            mGetWizardDelegate = host.GetWizardDelegate;

            // The classification channel is not subscribed here; UpdateClassificationListsRegister
            // does that once the initial classification lists are registered.
            EventChannels.Subscribe(ListDefinitionChannelName, this);
            EventChannels.Subscribe(UIElementChannelName, this);
            FetchClassificationLists();
        }

        /// <summary>
        /// For each of three parent descriptors, adds a child "&lt;Parent&gt;Attachment" descriptor
        /// with a single "Name" field and no select style. A parent that is not in the store is
        /// skipped.
        /// </summary>
        private static void AddStaticClientMetadata()
        {
            BusinessObjectDescriptor occurrenceDescriptor = ObjectDescriptorStore.Instance.GetObjectDescriptor("Occurrence");

            // Add occurrence attachment descriptor
            if (occurrenceDescriptor != null)
            {
                BusinessObjectDescriptor occurrenceAttachmentDescriptor = ObjectDescriptorStore.Instance.Add(new BusinessObjectDescriptor("OccurrenceAttachment", ObjectSelectStyle.None, new BusinessObjectFieldDescriptor("Name")));
                occurrenceAttachmentDescriptor.Parent = occurrenceDescriptor;
            }

            // Add Incident attachment descriptor
            BusinessObjectDescriptor occurrenceIncidentDescriptor = ObjectDescriptorStore.Instance.GetObjectDescriptor("OccurrenceIncident");
            if (occurrenceIncidentDescriptor != null)
            {
                BusinessObjectDescriptor occurrenceIncidentAttachmentDescriptor = ObjectDescriptorStore.Instance.Add(new BusinessObjectDescriptor("OccurrenceIncidentAttachment", ObjectSelectStyle.None, new BusinessObjectFieldDescriptor("Name")));
                occurrenceIncidentAttachmentDescriptor.Parent = occurrenceIncidentDescriptor;
            }

            // Add Incident Stage attachment descriptor
            BusinessObjectDescriptor occurrenceIncidentStageDescriptor = ObjectDescriptorStore.Instance.GetObjectDescriptor("OccurrenceIncidentStage");
            if (occurrenceIncidentStageDescriptor != null)
            {
                BusinessObjectDescriptor occurrenceIncidentStageAttachmentDescriptor = ObjectDescriptorStore.Instance.Add(new BusinessObjectDescriptor("OccurrenceIncidentStageAttachment", ObjectSelectStyle.None, new BusinessObjectFieldDescriptor("Name")));
                occurrenceIncidentStageAttachmentDescriptor.Parent = occurrenceIncidentStageDescriptor;
            }
        }

        /// <summary>
        /// Handles ReplaceTypedList for two types. For Occurrence or OccurrenceIncident it puts in
        /// a one-item typed list that wraps a newly created object in its proxy. For any other type
        /// the event args are left untouched.
        /// </summary>
        private static void SupplyDynamicDescriptors(object sender, ObjectTypedListEventArgs e)
        {
            if (e.ObjectType == typeof(Occurrence))
            {
                Occurrence newOccurrence = Occurrence.NewOccurrence();
                TypedList occurrenceTypedList = new TypedList(typeof(OccurrenceProxy));
                occurrenceTypedList.Add(new OccurrenceProxy(newOccurrence));
                e.ObjectTypedList = occurrenceTypedList;
            }
            else if (e.ObjectType == typeof(OccurrenceIncident))
            {
                OccurrenceIncident newOccurrenceIncident = OccurrenceIncident.NewOccurrenceIncident();
                // The new incident gets one occurrence before it is wrapped, and its typed list
                // takes its properties from OccurrencePropertyHelper.
                newOccurrenceIncident.Occurrences.AddNewOccurrence();
                OccurrenceIncidentTypedList occurrenceIncidentTypedList =
                    new OccurrenceIncidentTypedList(typeof (OccurrenceIncidentProxy),                        
                        Views.OccurrencePropertyHelper.GetProperties());
                occurrenceIncidentTypedList.Add(new OccurrenceIncidentProxy(newOccurrenceIncident));
                e.ObjectTypedList = occurrenceIncidentTypedList;
            }
        }

        /// <summary>
        /// The host may raise this event off the UI thread. In that case the cache update is queued
        /// onto the control's thread with BeginInvoke and runs later; otherwise it runs at once.
        /// </summary>
        private void ReferenceListUpdated(object sender, string[] updatedList)
        {
            if (mHost.Control.InvokeRequired)
            {
                mHost.Control.BeginInvoke((MethodInvoker)(() => LookupListCache.Instance.UpdateLists(this, updatedList)));
            }
            else
            {
                LookupListCache.Instance.UpdateLists(this, updatedList);
            }
        }

        /// <summary>
        /// Clears the captured delegates and detaches from the type factory and from all three
        /// channels. The classification channel is unsubscribed even when the lookup never finished
        /// and it was never subscribed.
        /// </summary>
        public void Uninitialise()
        {
            if (mUninitialised) return;

            mUninitialised = true;

            mGetLegacyWindowDelegate = null;
            mGetWizardDelegate = null;
            BusinessObjectTypeFactory.Instance.ReplaceTypedList -= SupplyDynamicDescriptors;
            EventChannels.Unsubscribe(ListDefinitionChannelName, this);
            EventChannels.Unsubscribe(UIElementChannelName, this);
            EventChannels.Unsubscribe(ClassificationListTypeChannelName, this);
        }

        /// <summary>
        /// Creates or updates the Occurrence field named after the element, then copies its
        /// caption, data type and flags onto it, so calling it again for the same element
        /// overwrites the field in place.
        /// </summary>
        private static void AddEditDynamicFieldDescriptor(UIElement uiElement)
        {
            BusinessObjectDescriptor occurrenceDescriptor = BacchusClientMetadata.GetObjectDescriptor("Occurrence");
            string elementName = uiElement.ElementName;
            BusinessObjectFieldDescriptor fieldDescriptor = null;
            try
            {
                // A missing key may throw or return null, and both cases fall through to creating
                // a new field below.
                fieldDescriptor = occurrenceDescriptor.Fields[elementName];
            }
            catch { }
            if (fieldDescriptor == null)
            {
                fieldDescriptor = new BusinessObjectFieldDescriptor(elementName);
                // The new field is added to the descriptor's Fields collection, so later calls for
                // the same element name find it and update it instead.
                occurrenceDescriptor.Fields.Add(elementName, fieldDescriptor);
            }
            fieldDescriptor.Caption = uiElement.DefaultLabel;

            //Data type
            switch (uiElement.DataType)
            {
                // Boolean elements are stored with the String data type. A data type not listed
                // below leaves DataType unchanged.
                case "boolean":
                    fieldDescriptor.DataType = FieldDataType.String;
                    break;
                case "date":
                    fieldDescriptor.DataType = FieldDataType.Date;
                    break;
                case "list":
                    fieldDescriptor.DataType = FieldDataType.List;
                    fieldDescriptor.DataSubType = FieldDataSubType.BacchusList;
                    break;
                case "list-reference":
                    fieldDescriptor.DataType = FieldDataType.List;
                    fieldDescriptor.DataSubType = FieldDataSubType.ReferenceCodeList;
                    // The list id is put into the referenced type name, so ListID 12 gives
                    // "ReferenceListItem-12", matching the key under which that reference list is
                    // registered.
                    fieldDescriptor.ReferenceTypeName = string.Format("ReferenceListItem-{0}", uiElement.ListID);
                    break;
                case "numeric":
                    fieldDescriptor.DataType = FieldDataType.Numeric;
                    break;
                case "string":
                    fieldDescriptor.DataType = FieldDataType.String;
                    break;
            }

            fieldDescriptor.Archived = uiElement.Archived;
            fieldDescriptor.IsConfidential = uiElement.IsConfidential;
            fieldDescriptor.IsDynamicField = true;
            fieldDescriptor.IsMatchingField = uiElement.IsMatchingField;
            fieldDescriptor.IsMultiSelect = uiElement.IsMultiSelect;
            fieldDescriptor.IsSummaryField = uiElement.IsSummaryField;
            fieldDescriptor.OfficeUseOnly = uiElement.OfficeUseOnly;
            // The data kind is derived from the raw data type string, the list id and the
            // multi-select flag together.
            fieldDescriptor.DataKind = Gael.SQL.Bacchus.DataKindHelper.GetElementDataKind(uiElement.DataType, uiElement.ListID, uiElement.IsMultiSelect);
        }

        #region ISubscriber ==

        /// <summary>
        /// Forwards to the host's original legacy delegate; it returns null when the host had none
        /// or after Uninitialise.
        /// </summary>
        public NewCommonInterfaces.ICommonDataForm GetLegacyWindow(string key, object additionalData)
        {
            return mGetLegacyWindowDelegate != null ? mGetLegacyWindowDelegate(key, additionalData) : null;
        }

        /// <summary>
        /// Picks a lookup by the runtime type of additionalData. An int asks the windows window
        /// manager for that id, and any bool only checks whether a window exists for the key,
        /// whatever its value. A null uses the common WindowManager by key alone, and every other
        /// type returns null.
        /// </summary>
        public ICommonDataForm GetWindow(string formKey, object additionalData)
        {
            if (additionalData is int) return OblaVo.Bacchus.Common.Windows.WindowManagement.WindowManager.Instance.GetWindow(formKey, (int)additionalData);

            if (additionalData is bool)
            {
                return new WindowExistsResult { WindowExists = WindowFactory.Instance.WindowExists(formKey) };
            }

            ICommonDataForm window = null;
            if (additionalData == null)
            {
                window = OblaVo.Bacchus.Common.WindowManager.Instance.GetWindow(formKey);
            }
            return window;
        }

        /// <summary>
        /// Forwards to the host's original wizard delegate, or returns null once it has been
        /// cleared.
        /// </summary>
        public IDynamicWizardForm GetLegacyWizard(ListDictionary dictionary)
        {
            return mGetWizardDelegate != null ? mGetWizardDelegate(dictionary) : null;
        }

        /// <summary>
        /// Re-reads the table info and pushes each reference list's current CanDelete value into
        /// its registered descriptor. It expects every such list to be registered already, because
        /// the lookup result is used directly.
        /// </summary>
        private void RefreshManagedListDescriptors()
        {
            ROTableInfoList referenceListItemsList = ROTableInfoList.GetROTableInfoList();
            foreach (ROTableInfo referenceListItem in referenceListItemsList)
            {
                if (referenceListItem.FetchContext == "ReferenceListItem")
                {
                    ManagedListDescriptor managedListDescriptorByKey = ListFactory.Instance.GetManagedListDescriptorByKey(GetReferenceListKey(referenceListItem.ID));
                    managedListDescriptorByKey.CanDelete = referenceListItem.CanDelete;
                    ListFactory.Instance.ForceDescriptorUpdate(managedListDescriptorByKey);
                }
            }
        }

        /// <summary>
        /// Picks a branch by channel, then by event name; names that are not handled are ignored.
        /// </summary>
        public void ChannelNotification(IPublisher sender, string channelName, ObserverEventArgs e)
        {
            if (channelName == UIElementChannelName)
            {
                // The value is expected to be a UIElement. "Added" only rebuilds the field
                // descriptor, and the module's UIElement cache is not touched on this path.
                UIElement uiElement = e.Value as UIElement;
                switch (e.Name)
                {
                    case "Added":
                        AddEditDynamicFieldDescriptor(uiElement);
                        break;
                    case "Deleted":
                        if (uiElement.DataType == "list-reference")
                        {
                            // Removing a list-reference field leads to a refresh of the CanDelete
                            // flag on every reference list.
                            RefreshManagedListDescriptors();
                        }
                        break;
                }
            }
            else if (channelName == ListDefinitionChannelName)
            {
                switch (e.Name)
                {
                    case "Added":
                        ListDefinition list = (ListDefinition)e.Value;
                        // Lists added at run time are registered with CanDelete false, while
                        // Initialise takes the flag from the table info.
                        ListFactory.Instance.Register(list.DisplayName, typeof(ReferenceListItem), typeof(ReferenceListItemsList), ModuleKey.OccurrencesKey, true, GetReferenceListKey(list.ID), list.ID, false);
                        break;
                    case "Deleted":
                        ListDefinition listDeleted = (ListDefinition)e.Value;
                        ManagedListDescriptor managedListDescriptorByKey = ListFactory.Instance.GetManagedListDescriptorByKey(GetReferenceListKey(listDeleted.ID));
                        ListFactory.Instance.Unregister(managedListDescriptorByKey, GetReferenceListKey(listDeleted.ID));
                        // After the deleted list is unregistered, the remaining reference lists
                        // have their CanDelete values refreshed.
                        RefreshManagedListDescriptors();
                        break;
                }
            }
            else if (channelName == ClassificationListTypeChannelName)
            {
                ClassificationListType list = (ClassificationListType)e.Value;
                // Looked up before the switch; a null descriptor means the classification list is
                // not registered at present.
                ManagedListDescriptor classificationListDescriptor = ListFactory.Instance.GetManagedListDescriptorByKey(GetClassificationListKey(list.ID));

                switch (e.Name)
                {
                    case "Added":
                        RegisterClassificationListInAdmin(list.ID, list.Name);
                        break;
                    case "Updated":
                        // An archived list that is registered is removed, an active one that is
                        // not registered is added, and an active registered one is renamed when
                        // its name differs. An archived list that is not registered is left alone.
                        if (list.IsArchived && (classificationListDescriptor != null))
                        {
                            ListFactory.Instance.Unregister(classificationListDescriptor, GetClassificationListKey(list.ID));
                        }
                        else if (!list.IsArchived && (classificationListDescriptor == null))
                        {
                            RegisterClassificationListInAdmin(list.ID, list.Name);
                        }
                        else if (!list.IsArchived && (classificationListDescriptor != null) && (list.Name != classificationListDescriptor.DisplayName))
                        {
                            ListFactory.Instance.UpdateAdminDescriptor(classificationListDescriptor, list.Name);
                        }
                        break;
                    case "Deleted":
                        if (classificationListDescriptor != null)
                        {
                            ListFactory.Instance.Unregister(classificationListDescriptor, GetClassificationListKey(list.ID));
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Gives "ReferenceListItem-7" for id 7, the key format used when reference lists are
        /// registered in Initialise.
        /// </summary>
        private string GetReferenceListKey(int listID)
        {
            return string.Format("{0}-{1}", "ReferenceListItem", listID);
        }

        /// <summary>
        /// Gives "ClassificationItem-5" for id 5.
        /// </summary>
        private string GetClassificationListKey(int listID)
        {
            return string.Format("{0}-{1}", ClassificationItemName, listID);
        }

        private void RegisterClassificationListInAdmin(int listID, string name)
        {
            // Classification lists are registered under the classification module key, using the
            // overload without list id or CanDelete arguments.
            ListFactory.Instance.Register(name, typeof(ClassificationItem), typeof(ClassificationItemsList), ModuleKey.ClassificationKey, true, GetClassificationListKey(listID));
        }

        /// <summary>
        /// The cache may answer at once or finish later. When it finishes later, registration waits
        /// for a Reset on the returned list, and either path ends in
        /// UpdateClassificationListsRegister.
        /// </summary>
        private void FetchClassificationLists()
        {
            FetchLookupListArgs args = new FetchLookupListArgs();
            ClassificationListTypeLookupList list = (ClassificationListTypeLookupList)LookupListCache.Instance.GetList(ClassificationListTypeChannelName, args);

            if (args.CompletedSynchronously)
            {
                UpdateClassificationListsRegister(list);
            }
            else
            {
                list.ListChanged += list_ListChanged;
            }
        }

        private void UpdateClassificationListsRegister(ClassificationListTypeLookupList list)
        {
            foreach (ROClassificationListType classificationType in list)
            {
                RegisterClassificationListInAdmin(classificationType.ID, classificationType.Name);
            }
            // Subscribing only after the loop means classification notifications are handled
            // against an already filled register. The ListChanged handler is then removed so a
            // later Reset does not register the lists again.
            EventChannels.Subscribe(ClassificationListTypeChannelName, this);
            list.ListChanged -= list_ListChanged;
        }

        private void list_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only a Reset means the asynchronous fetch has delivered its items; other change
            // types are ignored.
            if (e.ListChangedType == ListChangedType.Reset)
            {
                UpdateClassificationListsRegister((ClassificationListTypeLookupList)sender);
            }
        }

        /// <summary>
        /// Takes the id after the first '-', so "ClassificationItem-42" gives "42" and then 42.
        /// Without a '-', IndexOf returns -1 and the whole name is parsed, which fails unless the
        /// name is all digits. A type is fetched and registered only when it is not already
        /// registered and exactly one type has that id.
        /// </summary>
        private void RegisterNewlyAddedClassificationType(string classificationTypeListName)
        {
            int index = classificationTypeListName.IndexOf('-');
            string id = classificationTypeListName.Substring(index + 1, classificationTypeListName.Length - (index + 1));
            int parsedId;
            if (int.TryParse(id, out parsedId))
            {
                if (ListFactory.Instance.GetManagedListDescriptorByKey(GetClassificationListKey(parsedId)) == null)
                {
                    ClassificationListTypeLookupList typeList = ClassificationListTypeLookupList.GetClassificationListTypeLookupList(new SimpleCondition("ClassificationListType.ID", Operator.Equal, parsedId));
                    if (typeList.Count == 1)
                    {
                        RegisterClassificationListInAdmin(parsedId, typeList[0].Name);
                    }
                }
           }
        }

        public void ListsUpdated(DateTime windowStart, string[] listNames)
        {
            // A batch whose window start equals the last one handled is skipped.
            if (mWindowStart == windowStart) return;

            if (mHost != null)
            {
                // Always queued with BeginInvoke, so the lists are updated asynchronously on the
                // control's thread. Because mWindowStart changes only after the queued work runs,
                // two quick calls with the same window start can both be queued.
                mHost.Control.BeginInvoke((MethodInvoker)(() => DoUpdateLists(windowStart, listNames)));
            }
        }

        /// <summary>
        /// "UIElement" must match exactly, classification entries match by prefix, and
        /// "StandardEventTemplate" refreshes its lookup list; any other name is ignored.
        /// </summary>
        private void DoUpdateLists(DateTime windowStart, string[] listNames)
        {
            foreach (string listName in listNames)
            {
                if (listName.Equals(UIElementChannelName))
                {
                    UIElementListUpdated(windowStart);
                }
                else if (listName.StartsWith(ClassificationItemName))
                {
                    RegisterNewlyAddedClassificationType(listName);
                }
                else if (listName.Equals("StandardEventTemplate"))
                {
                    LookupListCache.Instance.UpdateLists(this, new string[] { "StandardEventTemplatesLookupList" });
                }
            }
            // Recorded after the loop, so that ListsUpdated can skip a repeat of this window
            // start.
            mWindowStart = windowStart;
        }

        private void UIElementListUpdated(DateTime windowStart)
        {
            // Fetches only the elements changed at or after the window start, then refreshes the
            // summary lookup list once they are applied.
            UIElementList uiElementList = UIElementList.GetUIElementList(new SimpleCondition("UIElement.LastUpdated", ">=", windowStart));
            foreach (UIElement uiElement in uiElementList)
            {
                AddEditUIElement(uiElement);
            }
            LookupListCache.Instance.UpdateLists(this, new string[] { "SummaryUIElementLookupList" });
        }

        /// <summary>
        /// Updates the field descriptor, then inserts the element into the module cache or replaces
        /// the entry with the same ID.
        /// </summary>
        private void AddEditUIElement(UIElement uiElement)
        {
            AddEditDynamicFieldDescriptor(uiElement);
            if (!OccurrencesModule.OccurrencesModuleListCache.UIElementList.Contains(uiElement.ID))
            {
                OccurrencesModule.OccurrencesModuleListCache.UIElementList.Add(uiElement);
            }
            else
            {
                int index = OccurrencesModule.OccurrencesModuleListCache.UIElementList.IndexOf(uiElement.ID);
                OccurrencesModule.OccurrencesModuleListCache.UIElementList[index] = uiElement;
            }
        }
        #endregion // ISubscriber ==

        #endregion // Methods

        #region Properties

        /// <summary>
        /// Shared instance; the public constructor still allows other instances, each with its own
        /// once-only flags.
        /// </summary>
        public static readonly ModuleInitialiser Instance = new ModuleInitialiser();

        #endregion // Properties
    }
}
