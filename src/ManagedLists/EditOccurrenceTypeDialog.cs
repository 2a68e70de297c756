/*
 * Edits one ReportType managed-list item in a dialog with a configuration tab and a job-roles grid
 * tab. The constructor builds the grid columns once and creates the agent that receives background
 * work results. BindObject builds the lookup controllers, queues three list fetches and binds each
 * editor to a ReportType property. SequencesFetchWorkCompleted attaches each fetched list to its
 * lookup when it arrives. UnbindObject clears bindings and data sources and drops the bound item,
 * which the job-role add and remove handlers rely on. Dispose detaches and unregisters the agent.
 */
namespace OblaVo.Bacchus.Windows.Occurrences.ManagedLists
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using Gael.Threading.ServiceAgentManagement;
    using OblaVo.Bacchus.BusinessObjects.Attributes;
    using OblaVo.Bacchus.BusinessObjects.Core;
    using OblaVo.Bacchus.BusinessObjects.Core.Assignment;
    using OblaVo.Bacchus.BusinessObjects.CommonTypes;
    using OblaVo.Bacchus.BusinessObjects.Occurrences;
    using OblaVo.Bacchus.BusinessObjects.Occurrences.NumberSequences;
    using OblaVo.Bacchus.Common.Customisation;
    using OblaVo.Bacchus.Common.UI.DevX;
    using OblaVo.Bacchus.Common.Windows;
    using OblaVo.Bacchus.Common.Windows.Controls;
    using OblaVo.Bacchus.Common.Windows.EditControllers;
    using OblaVo.Bacchus.Common.Windows.File_Management;
    using OblaVo.Bacchus.Common.Windows.ManagedLists;
    using OblaVo.Bacchus.Common.Windows.Selection;
    using OblaVo.Bacchus.Core.Components;
    using OblaVo.CommonStructures;
    using Work = Gael.Threading.WorkMethodProxyContext;

    [ManagedListEditor(typeof(ReportType))]
    public partial class EditOccurrenceTypeDialog : EditManagedListItemDialog
    {
        /// <summary>
        /// Substituted by NumberEdit_ParseEditValue when a sequence lookup parses to null or -1.
        /// </summary>
        private const int DefaultNumberSequenceID = 1;

        private const string ImageFilesFilter =
            "JPEG Files (*.jpeg;*.jpg)|*.jpeg;*.jpg|PNG Files (*.png)|*.png";

        /// <summary>
        /// 1024 * 1024 = 1,048,576 bytes, handed to the image controller as its size limit.
        /// </summary>
        private const long MaxImageSizeBytes = 1024*1024; // 1MB

        /// <summary>
        /// Width and height are combined into the Size set as RequiredImageResolution on the image
        /// controller.
        /// </summary>
        private const int RequiredImageWidth = 460;

        private const int RequiredImageHeight = 540;

        /// <summary>
        /// These strings give Work the assembly, type and fetch method for each list in
        /// FetchNumberSequences. Because they are plain strings, a renamed type or method is not
        /// caught at compile time and only shows up when the fetch runs.
        /// </summary>
        private const string CAssemblyName = "Bacchus.BusinessObjects.Occurrences";

        private const string COccurrencesListTypeName =
            "OblaVo.Bacchus.BusinessObjects.Occurrences.NumberSequences.OccurrenceNumberSequencesList";

        private const string COccurrencesListFetchMethodName = "GetOccurrenceNumberSequencesList";

        private const string CIncidentsListTypeName =
            "OblaVo.Bacchus.BusinessObjects.Occurrences.NumberSequences.OccurrenceIncidentNumberSequencesList";

        private const string CIncidentsFetchMethodName = "GetOccurrenceIncidentNumberSequencesList";

        private const string CReportFormListTypeName =
            "OblaVo.Bacchus.BusinessObjects.Occurrences.ReportFormsList";

        private const string CReportFormFetchMethodName = "GetReportFormsList";

        /// <summary>
        /// All three fetches are queued under this agent's Guid, so every result comes back through
        /// the one WorkCompleted handler.
        /// </summary>
        private GenericUIWorkResponseAgent mSequencesAgent;
        private ImageHyperlinkEditController mImageEditController;
        private GridColumn mJobRoleTitleGridColumn;
        private GridColumn mJobRoleDescriptionGridColumn;
        private GridColumn mJobRoleIsArchivedGridColumn;
        /// <summary>
        /// Set by BindObject and cleared by UnbindObject; AddJobRoles and RemoveJobRoles read its
        /// JobRoles, so they need a bound item.
        /// </summary>
        private ReportType mReportType;
        private LookupEditController mIncNumController;
        private LookupEditController mOccNumController;
        private LookupEditController mFormController;
        private LookupEditController mTemplateController;

        public EditOccurrenceTypeDialog()
        {
            InitializeComponent();

            // The agent is built with the work manager's service agent registry, and Dispose
            // removes it from that registry by Guid.
            mSequencesAgent = new GenericUIWorkResponseAgent(Gael.Threading.WorkManager.Instance.MyServiceAgentRegistry);
            mSequencesAgent.WorkCompleted += SequencesFetchWorkCompleted;

            // Columns, format condition, sort and toolbar handlers are added once per dialog
            // instance, not on every BindObject.
            InitialiseJobRolesGrid();
        }

        private void InitialiseJobRolesGrid()
        {
            mJobRoleTitleGridColumn = new GridColumn
                                          {
                                              Caption = "Job Role",
                                              FieldName = "Title",
                                              Name = "mJobRoleTitleColumn",
                                              OptionsColumn = { AllowEdit = false },
                                              Visible = true,
                                          };

            mJobRoleDescriptionGridColumn = new GridColumn
                                                {
                                                    FieldName = "Description",
                                                    Name = "mJobRoleDescriptionGridColumn",
                                                    OptionsColumn = { AllowEdit = false },
                                                    Visible = true,
                                                };


            mJobRoleIsArchivedGridColumn = new GridColumn
                                               {
                                                   Caption = "Is Archived",
                                                   FieldName = "IsArchived",
                                                   Name = "mJobRoleIsArchivedGridColumn",
                                                   OptionsColumn = { AllowEdit = false },
                                                   Visible = false,
                                               };



            // Gives the customiser the object path behind the description column; ProcessControls
            // at the end of this method runs after the columns exist.
            mGridCustomiser.SetObjectPath(mJobRoleDescriptionGridColumn, "JobRole.Description");



            mJobRolesGridControl.GridView.Columns.AddRange(
                    new GridColumn[]
                    {
                        mJobRoleTitleGridColumn,
                        mJobRoleDescriptionGridColumn,
                        mJobRoleIsArchivedGridColumn
                    });

            // Because ApplyToRow is set, a row whose IsArchived equals true is drawn grey italic
            // on white. The IsArchived column is hidden, but it can still drive the condition.
            var condition = new StyleFormatCondition
                                {
                                    Appearance =
                                        {
                                            BackColor = Color.White,
                                            Font = new Font("Tahoma", 8.25F, FontStyle.Italic),
                                            ForeColor = Color.Gray,
                                            Options = { UseBackColor = true, UseFont = true, UseForeColor = true }
                                        },
                                    ApplyToRow = true,
                                    Column = mJobRoleIsArchivedGridColumn,
                                    Condition = FormatConditionEnum.Equal,
                                    Value1 = true
                                };


            mJobRolesGridControl.GridView.FormatConditions.AddRange(
                new[]
                    {
                        condition
                    });



            mJobRolesGridControl.GridView.OptionsBehavior.EditorShowMode = EditorShowMode.MouseDown;



            // Rows are kept in ascending order of job role title.
            mJobRolesGridControl.GridView.SortInfo.AddRange(
                 new[]
                     {
                         new GridColumnSortInfo(mJobRoleTitleGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)
                     });


            mJobRolesGridControl.ToolbarHost.AddButtonClicked += JobRolesGridToolbarHost_AddButtonClicked;
            mJobRolesGridControl.ToolbarHost.RemoveButtonClicked += JobRolesGridToolbarHost_RemoveButtonClicked;

            mJobRolesGridControl.EmptyDataText = global::OblaVo.Bacchus.Windows.Occurrences.Strings.SNoReportTypeJobRolesAssociated;

            mGridCustomiser.ProcessControls();
        }



        private void JobRolesGridToolbarHost_AddButtonClicked(object sender, EventArgs e)
        {
            AddJobRoles();
        }


        private void JobRolesGridToolbarHost_RemoveButtonClicked(object sender, SelectionEventArgs e)
        {
            RemoveJobRoles(e.Selection);
        }


        private void AddJobRoles()
        {
            // A null list returns early. An empty list passes through the loop and adds nothing.
            List<ROJobRole> jobRoles = SelectJobRoles();
            if (jobRoles == null)
            {
                return;
            }

            foreach (ROJobRole jobRole in jobRoles)
            {
                mReportType.JobRoles.AddReportTypeJobRole(jobRole);
            }
        }


        private List<ROJobRole> SelectJobRoles()
        {
            return SelectJobRolesForm.SelectItem(this, true);
        }


        private void RemoveJobRoles(IEnumerable types)
        {
            // Only ReportTypeJobRole items in the selection are used; any other item types are
            // skipped. Each kept item is removed from JobRoles by its ID.
            foreach (int jobRoleID in from reportTypeJobRole in types.OfType<ReportTypeJobRole>()
                                      select reportTypeJobRole.ID)
            {
                mReportType.JobRoles.Remove(jobRoleID);
            }
        }

        public override void BindObject(IEditableReferenceItem managedItem)
        {
            // Runs before the type check, so the lookups are set up and the fetches queued even
            // when managedItem is not a ReportType.
            BindLists();

            mReportType = managedItem as ReportType;
            if (mReportType == null)
            {
                return;
            }

            // Accepts JPEG or PNG files of up to 1,048,576 bytes, with a required resolution of
            // 460 by 540. When the size limit is exceeded, the localised message is used.
            mImageEditController =
                new ImageHyperlinkEditController(mImageEdit, mReportType)
                    {
                        FileTypeFilter = ImageFilesFilter,
                        MaxImageSizeInBytes = MaxImageSizeBytes,
                        RequiredImageResolution = new Size(RequiredImageWidth, RequiredImageHeight),
                        SizeExceededMessage = global::OblaVo.Bacchus.Windows.Occurrences.Strings.SReportTypeImageFileSizeExceeded
                    };
            mImageEditController.ShowImage += ShowImageHandler;

            // The base class receives the item only after the image controller exists.
            base.BindObject(mReportType);

            // The parse handlers are attached before the bindings below are added.
            mIncidentNumberEdit.ParseEditValue += NumberEdit_ParseEditValue;
            mOccurrenceNumberEdit.ParseEditValue += NumberEdit_ParseEditValue;
            // Each editor's EditValue is bound to the ReportType property of the same meaning.
            // Adding a second binding to the same EditValue throws in WinForms, so UnbindObject
            // must clear these before BindObject runs again.
            mImageEdit.DataBindings.Add("EditValue", mReportType, "ImageFileName");
            mIncidentNumberEdit.DataBindings.Add("EditValue", mReportType, "IncidentNumberSequenceID");
            mOccurrenceNumberEdit.DataBindings.Add("EditValue", mReportType, "OccurrenceNumberSequenceID");
            mAssociatedFormEdit.DataBindings.Add("EditValue", mReportType, "ReportFormID");
            mIncidentTemplateEdit.DataBindings.Add("EditValue", mReportType, "IncidentTemplateID");
            mLocationMandatoryCheckEdit.DataBindings.Add("EditValue", mReportType, "LocationIsMandatory");
            mConfidentialByDefaultCheckEdit.DataBindings.Add("EditValue", mReportType, "ConfidentialByDefault");

            // Job roles are loaded before the grid gets the collection, so the grid shows the
            // loaded list.
            mReportType.LoadJobRoles();
            mJobRolesGridControl.DataSource = mReportType.JobRoles;
        }

        /// <summary>
        /// Opens the file path supplied by the image controller's ShowImage event.
        /// </summary>
        private void ShowImageHandler(object sender, FileEventArgs fileEventArgs)
        {
            FileManager.LaunchFile(
                this,
                fileEventArgs.PathToFile);
        }

        /// <summary>
        /// Replaces an empty sequence choice with the default. For example, a lookup that parses to
        /// null or to -1 becomes 1, and Handled makes the editor keep that value. Any other int,
        /// such as 3, passes through unchanged.
        /// </summary>
        private void NumberEdit_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            if (e.Value == null ||
                e.Value is int && (int)e.Value == -1)
            {
                e.Value = DefaultNumberSequenceID;
                e.Handled = true;
            }
        }

        public override void UnbindObject()
        {
            // The base class is unbound first, then this dialog's own bindings are cleared.
            base.UnbindObject();

            mImageEdit.DataBindings.Clear();
            mIncidentNumberEdit.DataBindings.Clear();
            mOccurrenceNumberEdit.DataBindings.Clear();
            mAssociatedFormEdit.DataBindings.Clear();
            mIncidentTemplateEdit.DataBindings.Clear();
            mLocationMandatoryCheckEdit.DataBindings.Clear();
            mConfidentialByDefaultCheckEdit.DataBindings.Clear();
            // The three lookup lists fetched in the background are detached here, along with the
            // grid's job-role collection.
            mIncidentNumberEdit.Properties.DataSource = null;
            mOccurrenceNumberEdit.Properties.DataSource = null;
            mAssociatedFormEdit.Properties.DataSource = null;
            mJobRolesGridControl.DataSource = null;
            // After this point, the grid toolbar handlers would find no item to add to or remove
            // from.
            mReportType = null;
        }

        private void BindLists()
        {
            // New controllers wrap the four lookups on every bind.
            mIncNumController = new LookupEditController(mIncidentNumberEdit);
            mOccNumController = new LookupEditController(mOccurrenceNumberEdit);
            mFormController = new LookupEditController(mAssociatedFormEdit);
            mTemplateController = new LookupEditController(mIncidentTemplateEdit);

            // The template list is read from LookupListCache right away, while the other three
            // lists arrive from background work.
            XtraEditorUtils.BindLookupControlToList(
                mIncidentTemplateEdit,
                LookupListCache.Instance.GetList("OccurrenceIncidentTemplateLookupList"),
                "ID",
                "Name");

            // Returns after queuing; the lookups fill in later, when SequencesFetchWorkCompleted
            // runs.
            FetchNumberSequences();
        }

        private void FetchNumberSequences()
        {
            // Queues three low-priority fetches with no arguments: occurrence sequences, incident
            // sequences and report forms. The handler tells them apart by result type, so it does
            // not depend on the order in which they finish.
            Gael.Threading.WorkManager.Instance.DoBackgroundWorkQueued(
                RequestPriority.Low,
                new Work(CAssemblyName, COccurrencesListTypeName, COccurrencesListFetchMethodName,
                         true),
                mSequencesAgent.Guid,
                new ServiceAgentContext("WorkCompletedCallback"),
                new Type[0],
                null);

            Gael.Threading.WorkManager.Instance.DoBackgroundWorkQueued(
                RequestPriority.Low,
                new Work(CAssemblyName, CIncidentsListTypeName, CIncidentsFetchMethodName,
                         true),
                mSequencesAgent.Guid,
                new ServiceAgentContext("WorkCompletedCallback"),
                new Type[0],
                null);

            Gael.Threading.WorkManager.Instance.DoBackgroundWorkQueued(
                RequestPriority.Low,
                new Work(CAssemblyName, CReportFormListTypeName, CReportFormFetchMethodName,
                         true),
                mSequencesAgent.Guid,
                new ServiceAgentContext("WorkCompletedCallback"),
                new Type[0],
                null);
        }

        /// <summary>
        /// Binds a fetched list to its lookup, using ID as the value. The two sequence lists show
        /// DisplayValue and the forms list shows FormName.
        /// </summary>
        private void SequencesFetchWorkCompleted(object sender, Gael.Threading.ServiceAgentManagement.WorkResultArgs args)
        {
            // A failed fetch is dropped without a message, and its lookup keeps whatever data
            // source it had.
            if (args.Result is Exception)
            {
                return;
            }

            if (args.Result is OccurrenceNumberSequencesList)
            {
                XtraEditorUtils.BindLookupControlToList(mOccurrenceNumberEdit,
                                                        (OccurrenceNumberSequencesList)args.Result, "ID",
                                                        "DisplayValue");
                return;
            }

            if (args.Result is OccurrenceIncidentNumberSequencesList)
            {
                XtraEditorUtils.BindLookupControlToList(mIncidentNumberEdit,
                                                        (OccurrenceIncidentNumberSequencesList)args.Result, "ID",
                                                        "DisplayValue");
                return;
            }

            if (args.Result is ReportFormsList)
            {
                XtraEditorUtils.BindLookupControlToList(mAssociatedFormEdit,
                                                        (ReportFormsList)args.Result, "ID", "FormName");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (mSequencesAgent != null)
                {
                    // Detaching the handler first means a result that completes later no longer
                    // calls into this dialog.
                    mSequencesAgent.WorkCompleted -= SequencesFetchWorkCompleted;

                    Gael.Threading.WorkManager.Instance.MyServiceAgentRegistry.Remove(mSequencesAgent.Guid);
                }

                // The designer container is disposed only when it was created.
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
