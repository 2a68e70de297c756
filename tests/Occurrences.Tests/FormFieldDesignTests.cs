/*
 * Drives the host's Administration field management and form management windows the way a user
 * would. Each test opens a window through DesAdmin and queues answers on a DesDialogs for the
 * modal dialogs the next command will open. It then executes a command by name and checks what the
 * dialogs showed and what was stored, reloading fields and forms by name. DesDialogs runs a 100 ms
 * Windows Forms timer that keeps ticking inside each dialog's modal loop, so queued answers are
 * applied in the order the dialogs appear, and any dialog left without an answer is cancelled and
 * recorded. Private controls, handlers and commands are reached by reflection through Get and
 * Call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OblaVo.Bacchus.BusinessObjects.Core.ReferenceLists;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.HostStandIn;
using OblaVo.Bacchus.Windows.Occurrences;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using Xunit;

namespace Occurrences.Tests
{
    /// <summary>
    /// D1-D5: form and field design from the host's Administration menu (form management, field management):
    /// the management views' commands, the field/form property dialogs and the form designer, driven as a user would.
    /// </summary>
    public class DesFormFieldDesignTests
    {
        /// <summary>
        /// Computed once when the class is first used, so every test in a run shares this suffix
        /// and tells its records apart by its own prefix. For an 18-digit tick count, Substring(8)
        /// drops the slow-changing leading digits and keeps the last 10, which differ from run to
        /// run.
        /// </summary>
        private static readonly string sKey = DateTime.Now.Ticks.ToString().Substring(8);

        #region D4 / D5 fields

        /// <summary>
        /// Runs once per data type; each case fills the data tab differently and queues a different
        /// set of follow-up dialogs.
        /// </summary>
        [Theory]
        [InlineData("numeric")]
        [InlineData("date")]
        [InlineData("list")]
        [InlineData("list-reference")]
        public void DesNewFieldOfEachDataTypeIsSavedFromFieldManagement(string dataType)
        {
            // The data type is part of the name, so the four cases save four distinct fields.
            string name = "DesField" + dataType + sKey;
            // The inner using disposes the dialog timer first, and then the window closes.
            using (var admin = new DesAdmin(AdministrationConsole.FieldManagement))
            using (var dialogs = new DesDialogs())
            {
                // This first answer goes to the field properties dialog that mNewFieldCommand
                // opens; later answers wait in the queue for dialogs opened from inside this one.
                dialogs.Answer(f =>
                {
                    // Enter writes through the editor's bindings, so the name reaches the element
                    // before OK validates it.
                    DesDialogs.Enter(DesDialogs.Get(f, "mFieldNameTextEdit"), name);
                    ((LookUpEdit)DesDialogs.Get(f, "mDataTypeLookupEdit")).EditValue = dataType;
                    ((LookUpEdit)DesDialogs.Get(f, "mControlTypeLookupEdit")).ItemIndex = 0;
                    // The data-type editor is the page's first child control, which the two list
                    // branches use.
                    Control page = (Control)DesDialogs.Get(f, "mDataTabPage");
                    // AddValidator opens the validator dialog as a nested modal while this answer
                    // is still running; the timer keeps ticking inside that loop, so the second
                    // queued answer handles it.
                    if (dataType == "numeric")
                    {
                        ((FieldPropertiesDialog)f).AddValidator();
                    }
                    else if (dataType == "list")
                    {
                        // The handler is invoked directly, with a null sender, as the first click
                        // in the item box would raise it, before items are typed.
                        Control list = page.Controls[0];
                        DesDialogs.Call(list, "mItemTextEdit_Click", null, EventArgs.Empty);
                        // Each value is typed and then added, in this order, which is why the
                        // saved FixedList is expected to be "Red|Green".
                        foreach (string value in new[] { "Red", "Green" })
                        {
                            ((Control)DesDialogs.Get(list, "mItemTextEdit")).Text = value;
                            ((Button)DesDialogs.Get(list, "mAddItemSimpleButton")).PerformClick();
                        }
                    }
                    else if (dataType == "list-reference")
                    {
                        // Selecting index 1 of the radio group makes a new list, which is named
                        // and given a column; clicking Add column opens the column dialog that is
                        // answered later.
                        Control list = page.Controls[0];
                        ((RadioGroup)DesDialogs.Get(list, "mOldOrNewListRadioGroup")).SelectedIndex = 1;
                        DesDialogs.Enter(DesDialogs.Get(list, "mListNameTextEdit"), "DesList" + sKey);
                        ((Button)DesDialogs.Get(list, "mAddColumnSimpleButton")).PerformClick();
                    }
                    // Ok clicks the dialog's OK button and returns true, so it can serve as the
                    // answer's result.
                    return DesDialogs.Ok(f);
                });
                // Answers are consumed strictly in order: properties, then validator (numeric
                // only), then column (list-reference only), then the save warning.
                if (dataType == "numeric")
                {
                    dialogs.Answer(v =>
                    {
                        ((ComboBox)DesDialogs.Get(v, "mKindCombo")).SelectedItem = "Range";
                        ((TextBox)DesDialogs.Get(v, "mMaximumTextBox")).Text = "9";
                        return DesDialogs.Ok(v);
                    });
                }
                if (dataType == "list-reference")
                {
                    // The added column is named "Code"; the check below expects the list's columns
                    // to be Name followed by Code.
                    dialogs.Answer(c => { ((Control)DesDialogs.Get(c, "mColumnName")).Text = "Code"; return DesDialogs.Ok(c); });
                }
                // Queued last because, in every data-type case, this warning comes after the
                // dialogs above.
                dialogs.Answer(DesDialogs.Ok); // the new-field save warning
                // Execute does not return until the command's modal dialogs have closed, so every
                // answer has run by the next line.
                admin.Execute("mNewFieldCommand");
                // Fails if any dialog found no answer, if an answer threw, or if an answer was
                // left unused.
                dialogs.AssertAllAnswered();

                // Reloaded from the stored field list by name, so the asserts see what was saved
                // rather than the dialog's object.
                UIElement saved = DesField(name);
                Assert.Equal(dataType, saved.DataType);
                // The management grid's data must also hold the new field, matched by ID.
                Assert.Contains(admin.Controller.Data.Cast<UIElement>(), e => e.ID == saved.ID);
                switch (dataType)
                {
                    case "numeric":
                        Assert.Equal("9", saved.ValidatorCollection.Single().Maximum);
                        break;
                    case "date":
                        // A date field saved without a default keeps an empty default value.
                        Assert.Equal("", saved.DefaultValue);
                        break;
                    case "list":
                        Assert.Equal("Red|Green", saved.FixedList);
                        break;
                    default:
                        // Numbered after the host's reference tables, which the editor linked to first.
                        Assert.True(saved.ListID > ListDefinition.LastHostTableID);
                        // The reference list's definition gets its columns from the dialog: Name
                        // first, then the added Code.
                        Assert.Equal(new[] { "Name", "Code" }, ListDefinition.GetTableDefinition(saved.ListID).Columns);
                        // The list's own instance is selected so that the edit command acts on the
                        // row the grid holds.
                        admin.Select(admin.Controller.Data.Cast<UIElement>().Single(e => e.ID == saved.ID));
                        dialogs.Answer(f =>
                        {
                            // Reopening the field must show both columns, Name and Code, in the
                            // column grid.
                            Control list = ((Control)DesDialogs.Get(f, "mDataTabPage")).Controls[0];
                            Assert.Equal(2, ((System.Collections.IList)((DevExpress.XtraGrid.GridControl)DesDialogs.Get(list, "mColumnPropertiesGridControl")).DataSource).Count);
                            // Setting Cancel closes the dialog without saving; returning true
                            // without pressing OK is enough for the queue.
                            f.DialogResult = DialogResult.Cancel;
                            return true;
                        });
                        admin.Execute("mEditFieldCommand");
                        dialogs.AssertAllAnswered();
                        break;
                }
            }
        }

        [Fact]
        public void DesNewFieldWithATakenNameStaysOpenShowingWhy()
        {
            // A field is saved first so that the name is already taken when the dialog tries to
            // use it.
            string name = DesNewField("DesTaken" + sKey).FieldName, error = null;
            // Starts as Cancel so that, if the answer never ran, the None assertion below fails.
            DialogResult result = DialogResult.Cancel;
            using (var admin = new DesAdmin(AdministrationConsole.FieldManagement))
            using (var dialogs = new DesDialogs())
            {
                dialogs.Answer(f =>
                {
                    DesDialogs.Enter(DesDialogs.Get(f, "mFieldNameTextEdit"), name);
                    // OK is pressed but validation refuses the duplicate name, so the dialog stays
                    // open and its result stays None.
                    DesDialogs.Ok(f);
                    // Both values are read while the dialog is still open, before Cancel replaces
                    // the result.
                    result = f.DialogResult;
                    error = ((ErrorProvider)DesDialogs.Get(f, "mErrorProvider")).GetError((Control)DesDialogs.Get(f, "mFieldNameTextEdit"));
                    // Cancel closes the dialog so that Execute can return.
                    f.DialogResult = DialogResult.Cancel;
                    return true;
                });
                // AssertAllAnswered requires this warning to have been consumed as well, even
                // though the properties dialog is cancelled.
                dialogs.Answer(DesDialogs.Ok); // the new-field save warning
                admin.Execute("mNewFieldCommand");
                dialogs.AssertAllAnswered();
            }
            // None means the OK press did not close the dialog.
            Assert.Equal(DialogResult.None, result);
            Assert.Equal("Another field already has this name.", error);
        }

        [Fact]
        public void DesEditingASavedFieldShowsAndKeepsItsLabel()
        {
            // The label is set and saved outside the dialog; Save returns the stored element,
            // which replaces the local one.
            UIElement field = DesNewField("DesLabel" + sKey);
            field.DefaultLabel = "Saved label";
            field = field.Save();
            string shown = null, controlType = null;
            using (var admin = new DesAdmin(AdministrationConsole.FieldManagement))
            using (var dialogs = new DesDialogs())
            {
                // The list's own instance is selected, found by ID.
                admin.Select(admin.Controller.Data.Cast<UIElement>().Single(e => e.ID == field.ID));
                dialogs.Answer(f =>
                {
                    // Both texts are captured while the dialog is open, before OK is pressed.
                    shown = ((Control)DesDialogs.Get(f, "mDefaultLabelTextEdit")).Text;
                    controlType = ((Control)DesDialogs.Get(f, "mControlTypeLookupEdit")).Text;
                    // OK with nothing changed, so the stored label has to survive this save as
                    // well.
                    return DesDialogs.Ok(f);
                });
                admin.Execute("mEditFieldCommand");
                dialogs.AssertAllAnswered();
            }
            Assert.Equal("Saved label", shown);
            // The lookup displays the control type's friendly name, not its raw value.
            Assert.Equal(field.ControlTypeFriendlyName, controlType);
            Assert.Equal("Saved label", DesField(field.FieldName).DefaultLabel);
        }

        /// <summary>D4: a field given a category made in Administration is found by the field filter's category.</summary>
        [Fact]
        public void DesFieldGivenACategoryIsFoundByTheFilterCategory()
        {
            // The category name includes sKey, so only fields from this run can carry it.
            string category = "DesCategory" + sKey, name = "DesCategorised" + sKey;
            IncUi.Administer("FieldCategory", category);
            // An uncategorised field is saved as well, so the filter has a field it must leave
            // out.
            DesNewField("DesUncategorised" + sKey);
            using (var admin = new DesAdmin(AdministrationConsole.FieldManagement))
            using (var dialogs = new DesDialogs())
            {
                dialogs.Answer(f =>
                {
                    DesDialogs.Enter(DesDialogs.Get(f, "mFieldNameTextEdit"), name);
                    ((LookUpEdit)DesDialogs.Get(f, "mControlTypeLookupEdit")).ItemIndex = 0;
                    // The new field is given the category created above.
                    IncUi.Choose((LookUpEdit)DesDialogs.Get(f, "mCategoryLookupEdit"), category);
                    return DesDialogs.Ok(f);
                });
                dialogs.Answer(DesDialogs.Ok); // the new-field save warning
                admin.Execute("mNewFieldCommand");
                dialogs.AssertAllAnswered();

                // The field filter view is found among all the controls in the management window;
                // Single requires exactly one.
                FieldFilterView filter = IncUi.All(admin.View.FindForm()).OfType<FieldFilterView>().Single();
                // The filter's category editor is set to the same category before the search runs.
                IncUi.Choose((LookUpEdit)IncUi.Field<OblaVo.Filters.Controls.FlatLookupComboFilter>(filter, "mFieldCategoryFilter").Editor2, category);
                filter.PerformSearch();
                // Exactly one name must come back: the categorised field, and not the
                // uncategorised one.
                Assert.Equal(new[] { name }, admin.Controller.Data.Cast<UIElement>().Select(e => e.FieldName));
            }
        }

        [Fact]
        public void DesArchiveHidesAFieldAndReinstateBringsItBack()
        {
            // A saved field that nothing else uses, so archiving and reinstating it affect no
            // other record.
            UIElement field = DesNewField("DesArchive" + sKey);
            using (var admin = new DesAdmin(AdministrationConsole.FieldManagement))
            {
                admin.Select(field);
                // The same command archives a live field and reinstates an archived one.
                admin.Execute("mArchiveReinstateCommand");
                Assert.True(DesField(field.FieldName).Archived);
                // Archived fields drop out of the grid's data.
                Assert.DoesNotContain(admin.Controller.Data.Cast<UIElement>(), e => e.ID == field.ID);

                // Shown again through the field filter (show archived), and reinstated from there.
                admin.Controller.Search(new OblaVo.Filters.Conditions.SimpleCondition("UIElement.FieldName", OblaVo.Filters.Conditions.Operator.Equals, field.FieldName));
                // The search by exact field name brings the archived row back into the data; the
                // list's instance is then selected by ID.
                admin.Select(admin.Controller.Data.Cast<UIElement>().Single(e => e.ID == field.ID));
                // The field is now archived, so this second run of the command reinstates it.
                admin.Execute("mArchiveReinstateCommand");
                Assert.False(DesField(field.FieldName).Archived);
            }
        }

        [Fact]
        public void DesArchivedFieldLeavesTheGridSelection()
        {
            // Two fields are saved so that the grid has at least two rows to move focus between.
            UIElement field = DesNewField("DesLeaves" + sKey);
            DesNewField("DesLeaves2" + sKey);
            using (var admin = new DesAdmin(AdministrationConsole.FieldManagement))
            {
                var grid = (DevExpress.XtraGrid.Views.Grid.GridView)DesDialogs.Get(admin.View, "mFieldView");
                // The field's index in the data is converted to the grid's row handle; FindIndex
                // gives -1 if the field is not in the data.
                int handle = grid.GetRowHandle(admin.Controller.Data.Cast<UIElement>().ToList().FindIndex(e => e.ID == field.ID));
                // Focus first goes to a different row, so that the next line is a real change of
                // focus. For example, if the field is at handle 0, focus goes to 1 and then back
                // to 0.
                grid.FocusedRowHandle = handle == 0 ? 1 : 0;
                grid.FocusedRowHandle = handle;
                // Acts on the row focused above; after archiving, the view's selection must no
                // longer hold that field.
                admin.Execute("mArchiveReinstateCommand");
                // The row left the grid, so the next command does not act on it.
                Assert.DoesNotContain(((BaseListView)admin.View).Selection.Cast<object>(), o => o is UIElement && ((UIElement)o).ID == field.ID);
            }
        }

        [Fact]
        public void DesDeleteRemovesAnUnusedField()
        {
            UIElement field = DesNewField("DesDelete" + sKey);
            using (var admin = new DesAdmin(AdministrationConsole.FieldManagement))
            using (var dialogs = new DesDialogs())
            {
                admin.Select(field);
                // The answer to the delete confirmation, which is shown before the field is
                // removed.
                dialogs.Answer(DesDialogs.Ok);
                admin.Execute("mDeleteFieldCommand");
                dialogs.AssertAllAnswered();
                // The field is gone from the stored list and from the grid's data.
                Assert.Null(DesFieldOrNull(field.FieldName));
                Assert.DoesNotContain(admin.Controller.Data.Cast<UIElement>(), e => e.ID == field.ID);
            }
        }

        [Fact]
        public void DesFieldArchiveLogicsRefuseTheWrongState()
        {
            UIElement live = DesNewField("DesLogic" + sKey);
            // The archived state is tested on a clone, so the stored field is never changed here.
            UIElement archived = live.Clone();
            archived.Archived = true;
            // Each logic accepts only the opposite state: archive accepts a live field, and
            // reinstate accepts an archived one.
            Assert.False(new ReinstateFieldCommandLogic().CanExecuteCommand(live));
            Assert.True(new ArchiveFieldCommandLogic().CanExecuteCommand(live));
            Assert.False(new ArchiveFieldCommandLogic().CanExecuteCommand(archived));
            Assert.True(new ReinstateFieldCommandLogic().CanExecuteCommand(archived));
        }

        #endregion

        #region D1 / D2 / D3 forms

        [Fact]
        public void DesDesignedFormIsSavedWithTheDroppedFields()
        {
            // Fields are dropped in list order, so the saved element list is expected to be their
            // element names joined by commas in that same order.
            List<UIElement> fields = new List<UIElement> { DesNewField("DesOnFormA" + sKey), DesNewField("DesOnFormB" + sKey) };
            string name = "DesForm" + sKey;
            DesDesignNewForm(name, fields);
            ReportForm saved = DesForm(name);
            Assert.Equal(string.Join(",", fields.Select(f => f.ElementName)), saved.GetFormElementListString());
            // The description typed by DesDesignNewForm is stored with the form.
            Assert.Equal("designed by des", saved.Description);
        }

        [Fact]
        public void DesUnsavedDesignChangePromptsOnExitAndNoKeepsTheStoredForm()
        {
            string name = "DesExit" + sKey;
            // The form is saved with one field; the second field is created but not placed on it.
            DesDesignNewForm(name, new List<UIElement> { DesNewField("DesExitA" + sKey) });
            UIElement extra = DesNewField("DesExitB" + sKey);
            using (var admin = new DesAdmin(AdministrationConsole.FormManagement))
            using (var dialogs = new DesDialogs())
            {
                admin.Select(DesForm(name));
                dialogs.Answer(f =>
                {
                    // The drop happens inside the designer's answer, because the designer is modal
                    // and only reachable while open.
                    DesDrop(f, extra);
                    ((DevExpress.XtraBars.BarItem)DesDialogs.Get(f, "mExitMenuBarButtonItem")).PerformClick();
                    return true;
                });
                // The second answer goes to the unsaved-changes prompt shown on exit; No closes
                // the designer without saving.
                dialogs.Answer(box => { box.DialogResult = DialogResult.No; return true; });
                admin.Execute("EditFormCommand");
                dialogs.AssertAllAnswered();
            }
            // The stored form still lacks the field dropped during the abandoned edit.
            Assert.DoesNotContain(extra.ElementName, DesForm(name).GetFormElementListString());
        }

        [Fact]
        public void DesSaveFromTheToolbarThenExitDoesNotPromptAgain()
        {
            string name = "DesSaved" + sKey;
            DesDesignNewForm(name, new List<UIElement> { DesNewField("DesSavedA" + sKey) });
            UIElement extra = DesNewField("DesSavedB" + sKey);
            using (var admin = new DesAdmin(AdministrationConsole.FormManagement))
            using (var dialogs = new DesDialogs())
            {
                admin.Select(DesForm(name));
                dialogs.Answer(f =>
                {
                    // Drop, save and exit all happen in one answer, so the exit follows a save
                    // with no change in between.
                    DesDrop(f, extra);
                    ((DevExpress.XtraBars.BarItem)DesDialogs.Get(f, "mSaveMenuBarButtonItem")).PerformClick();
                    ((DevExpress.XtraBars.BarItem)DesDialogs.Get(f, "mExitMenuBarButtonItem")).PerformClick();
                    return true;
                });
                // This answer is queued only to catch a prompt; AssertAllAnswered is not called,
                // because the answer is expected to stay unused.
                bool asked = false;
                dialogs.Answer(box => { asked = true; box.DialogResult = DialogResult.No; return true; });
                admin.Execute("EditFormCommand");
                Assert.False(asked);
            }
            // The toolbar save stored the dropped field.
            Assert.Contains(extra.ElementName, DesForm(name).GetFormElementListString());
        }

        [Fact]
        public void DesFormPropertiesAndNewFormBasedOnAnother()
        {
            string name = "DesBase" + sKey;
            UIElement field = DesNewField("DesBaseA" + sKey);
            DesDesignNewForm(name, new List<UIElement> { field });
            using (var admin = new DesAdmin(AdministrationConsole.FormManagement))
            using (var dialogs = new DesDialogs())
            {
                admin.Select(DesForm(name));
                // The properties dialog's description is changed and saved with OK.
                dialogs.Answer(f => { DesDialogs.Enter(DesDialogs.Get(f, "mFormDescriptionMemoEdit"), "changed"); return DesDialogs.Ok(f); });
                admin.Execute("EditFormProperties");
                Assert.Equal("changed", DesForm(name).Description);

                // The form is reloaded and selected again, so the next command starts from the
                // stored state.
                admin.Select(DesForm(name));
                // The copy is new: its properties come first (empty name), then the designer.
                dialogs.Answer(p =>
                {
                    // An assertion that fails inside an answer throws; Tick records the failure
                    // and cancels the dialog, and AssertAllAnswered reports it.
                    Assert.Equal("", ((Control)DesDialogs.Get(p, "mFormNameTextEdit")).Text);
                    DesDialogs.Enter(DesDialogs.Get(p, "mFormNameTextEdit"), name + "Copy");
                    return DesDialogs.Ok(p);
                });
                // The designer for the copy is saved and closed without changes.
                dialogs.Answer(f => { ((DevExpress.XtraBars.BarItem)DesDialogs.Get(f, "mSaveAndCloseMenuBarButtonItem")).PerformClick(); return true; });
                admin.Execute("NewBasedOn");
                dialogs.AssertAllAnswered();
            }
            ReportForm copy = DesForm(name + "Copy");
            // The copy is stored as inactive, holds the same fields as the source and has its own
            // ID.
            Assert.False(copy.IsActive);
            Assert.Equal(field.ElementName, copy.GetFormElementListString());
            Assert.NotEqual(DesForm(name).ID, copy.ID);
        }

        /// <summary>Form Properties > Associated Types does not offer a type already assigned to another form.</summary>
        [Fact]
        public void DesAssociatedTypesLeaveOutTypesOfAnotherForm()
        {
            string name = "DesAssoc" + sKey;
            // Two report types, A and B, are saved under names unique to this test.
            ReportType[] types = new[] { "A", "B" }.Select(t => { ReportType type = ReportType.NewReportType(); type.Name = name + t; return type.Save(); }).ToArray();
            DesDesignNewForm(name + "1", new List<UIElement> { DesNewField(name + "F1") });
            DesDesignNewForm(name + "2", new List<UIElement> { DesNewField(name + "F2") });
            // Only type A is assigned to form 1, and the assignment is stored before form 2's
            // properties are opened.
            types[0].ReportFormID = DesForm(name + "1").ID;
            types[0].Save();
            List<int> offered = null;
            using (var admin = new DesAdmin(AdministrationConsole.FormManagement))
            using (var dialogs = new DesDialogs())
            {
                admin.Select(DesForm(name + "2"));
                dialogs.Answer(f =>
                {
                    // Reads the IDs of the types that the assign editor offers as available.
                    offered = ((ListBox)DesDialogs.Get(DesDialogs.Get(f, "mAssignItemEdit"), "mAvailable")).Items.Cast<ROReportType>().Select(t => t.ID).ToList();
                    // Cancel closes the dialog without saving anything.
                    f.DialogResult = DialogResult.Cancel;
                    return true;
                });
                admin.Execute("EditFormProperties");
                dialogs.AssertAllAnswered();
            }
            // Type A belongs to another form, so it must not be offered; type B is unassigned and
            // must be.
            Assert.DoesNotContain(types[0].ID, offered);
            Assert.Contains(types[1].ID, offered);
        }

        /// <summary>A type assigned in an existing form's Associated Types, and nothing else changed, is saved with OK.</summary>
        [Fact]
        public void DesTypeAssignedInFormPropertiesIsSaved()
        {
            string name = "DesAssign" + sKey;
            ReportType type = ReportType.NewReportType();
            type.Name = name + "Type";
            // The saved type replaces the local one, so that its ID is the stored ID.
            type = type.Save();
            DesDesignNewForm(name, new List<UIElement> { DesNewField(name + "F") });
            using (var admin = new DesAdmin(AdministrationConsole.FormManagement))
            using (var dialogs = new DesDialogs())
            {
                admin.Select(DesForm(name));
                dialogs.Answer(f =>
                {
                    ((DevExpress.XtraTab.XtraTabControl)DesDialogs.Get(f, "mTabControl")).SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)DesDialogs.Get(f, "mTypesPage");
                    object edit = DesDialogs.Get(f, "mAssignItemEdit");
                    ListBox available = (ListBox)DesDialogs.Get(edit, "mAvailable");
                    // Single throws if the new type is not offered, and that failure is recorded
                    // as a failed answer.
                    available.SelectedItem = available.Items.Cast<ROReportType>().Single(t => t.ID == type.ID);
                    ((Button)DesDialogs.Get(edit, "mAssignButton")).PerformClick();
                    // Only the type assignment changed before OK was pressed.
                    return DesDialogs.Ok(f);
                });
                admin.Execute("EditFormProperties");
                dialogs.AssertAllAnswered();
            }
            // The type, reloaded by ID, now points to the form.
            Assert.Equal(DesForm(name).ID, ReportType.GetReportType(type.ID).ReportFormID);
        }

        [Fact]
        public void DesArchiveReinstateAndDeleteForms()
        {
            string name = "DesArc" + sKey;
            DesDesignNewForm(name, new List<UIElement> { DesNewField("DesArcA" + sKey) });
            using (var admin = new DesAdmin(AdministrationConsole.FormManagement))
            using (var dialogs = new DesDialogs())
            {
                admin.Select(DesForm(name));
                // Answers the archive confirmation.
                dialogs.Answer(DesDialogs.Ok);
                admin.Execute("ArchiveCommand");
                ReportForm archived = DesForm(name);
                Assert.True(archived.Archived);
                // An archived form is also inactive and leaves the grid's data.
                Assert.False(archived.IsActive);
                Assert.DoesNotContain(admin.Controller.Data.Cast<ReportForm>(), f => f.ID == archived.ID);

                admin.Select(archived);
                // Reinstating opens no dialog, so no answer is queued for it.
                admin.Execute("ReInstateCommand");
                Assert.False(DesForm(name).Archived);

                admin.Select(DesForm(name));
                // Answers the delete confirmation.
                dialogs.Answer(DesDialogs.Ok);
                admin.Execute("DeleteCommand");
                dialogs.AssertAllAnswered();
                // The full form list, fetched with a null argument, no longer holds a form with
                // this name.
                Assert.Null(ReportFormsList.GetReportFormsList(null).Cast<ReportForm>().FirstOrDefault(f => f.FormName == name));
            }
        }

        /// <summary>Issue 29 item 1: once a new form is saved the list is fetched again; the row the grid shows selected is the selection Edit acts on.</summary>
        [Fact]
        public void DesRowShownSelectedAfterSavingANewFormIsTheSelection()
        {
            using (var admin = new DesAdmin(AdministrationConsole.FormManagement))
            using (var dialogs = new DesDialogs())
            {
                // A new form: first its properties, then the designer, which is saved and closed
                // without any drop.
                dialogs.Answer(f => { DesDialogs.Enter(DesDialogs.Get(f, "mFormNameTextEdit"), "DesSel" + sKey); return DesDialogs.Ok(f); });
                dialogs.Answer(f => { ((DevExpress.XtraBars.BarItem)DesDialogs.Get(f, "mSaveAndCloseMenuBarButtonItem")).PerformClick(); return true; });
                admin.Execute("AddNewFormCommand");
                dialogs.AssertAllAnswered();
                var grid = (DevExpress.XtraGrid.Views.Grid.GridView)DesDialogs.Get(admin.View, "mFormView");
                // After the save the grid shows at least one selected row, and those rows are
                // exactly the view's selection.
                Assert.NotEmpty(grid.GetSelectedRows());
                Assert.Equal(grid.GetSelectedRows().Select(grid.GetRow), ((BaseListView)admin.View).Selection.Cast<object>());
                // Commands are members of the view, found by name through reflection.
                Command edit = (Command)DesDialogs.Get(admin.View, "EditFormCommand");
                // UpdateCommand recomputes the enabled state from the current selection before it
                // is checked.
                edit.UpdateCommand();
                Assert.True(edit.Enabled);
            }
        }

        [Fact]
        public void DesUsedFormIsCopiedWhenOpenedAndArchivedInsteadOfDeleted()
        {
            string name = "DesUsed" + sKey;
            UIElement field = DesNewField("DesUsedA" + sKey);
            // Another form is created first, so that the list holds more than the target form.
            DesDesignNewForm("DesUse0" + sKey, new List<UIElement>());
            DesDesignNewForm(name, new List<UIElement> { field });
            ReportType type = ReportType.NewReportType();
            type.Name = name + "Type";
            type = type.Save();
            // An occurrence saved against the form marks the form as used.
            Occurrence occurrence = Occurrence.NewOccurrence(type.ID);
            occurrence.ReportFormID = DesForm(name).ID;
            occurrence.Save();
            using (var admin = new DesAdmin(AdministrationConsole.FormManagement))
            using (var dialogs = new DesDialogs())
            {
                // Its row is clicked (not the first row); opening it asks first; "create a new form based on it" (set the old one inactive) opens a new copy.
                var grid = (DevExpress.XtraGrid.Views.Grid.GridView)DesDialogs.Get(admin.View, "mFormView");
                // The target row is focused by name; Single requires exactly one row with that
                // name.
                grid.FocusedRowHandle = Enumerable.Range(0, grid.DataRowCount).Single(h => ((ReportForm)grid.GetRow(h)).FormName == name);
                // The first dialog is the used-form prompt: index 1 of the radio group chooses a
                // new form based on this one, with the old form set to inactive.
                dialogs.Answer(p =>
                {
                    ((RadioGroup)DesDialogs.Get(p, "mContinueCreateRadioGroup")).SelectedIndex = 1;
                    ((CheckEdit)DesDialogs.Get(p, "mSetToInactive")).Checked = true;
                    return DesDialogs.Ok(p);
                });
                // The copy's properties dialog comes next and names it with the V2 suffix.
                dialogs.Answer(p => { DesDialogs.Enter(DesDialogs.Get(p, "mFormNameTextEdit"), name + "V2"); return DesDialogs.Ok(p); });
                dialogs.Answer(f => { ((DevExpress.XtraBars.BarItem)DesDialogs.Get(f, "mSaveAndCloseMenuBarButtonItem")).PerformClick(); return true; });
                admin.Execute("EditFormCommand");
                // The used form is now inactive, and V2 holds the same field.
                Assert.False(DesForm(name).IsActive);
                Assert.Equal(field.ElementName, DesForm(name + "V2").GetFormElementListString());
                // The new form is the selection once it is saved.
                Assert.Equal(new[] { name + "V2" }, grid.GetSelectedRows().Select(h => ((ReportForm)grid.GetRow(h)).FormName));
                Assert.Equal(new[] { name + "V2" }, ((BaseListView)admin.View).Selection.Cast<ReportForm>().Select(f => f.FormName));

                admin.Select(DesForm(name));
                // Answers the delete confirmation for the used form.
                dialogs.Answer(DesDialogs.Ok);
                admin.Execute("DeleteCommand");
                dialogs.AssertAllAnswered();
            }
            // The used form is archived instead of being removed.
            Assert.True(DesForm(name).Archived);
        }

        [Fact]
        public void DesFormArchiveLogicsRefuseTheWrongState()
        {
            // New forms that are never saved: only their archived flag differs.
            ReportForm live = ReportForm.NewReportForm();
            ReportForm archived = ReportForm.NewReportForm();
            archived.Archived = true;
            Assert.False(new ArchiveFormCommandLogic().CanExecuteCommand(archived));
            Assert.True(new ArchiveFormCommandLogic().CanExecuteCommand(live));
            Assert.False(new ReInstateFormCommandLogic().CanExecuteCommand(live));
            Assert.True(new ReInstateFormCommandLogic().CanExecuteCommand(archived));
        }

        #endregion

        #region Helpers

        private static UIElement DesNewField(string name)
        {
            // Every fixture field has the string data type and a label equal to its name; the
            // stored element is returned.
            UIElement element = UIElement.NewUIElement("string");
            element.FieldName = name;
            element.DefaultLabel = name;
            return element.Save();
        }

        private static UIElement DesFieldOrNull(string name)
        {
            // Searches the full stored field list by name and returns null when no field has that
            // name.
            return UIElementList.GetUIElementList().Cast<UIElement>().FirstOrDefault(e => e.FieldName == name);
        }

        private static UIElement DesField(string name)
        {
            // Used where the field must exist: a missing field fails the test here.
            UIElement element = DesFieldOrNull(name);
            Assert.NotNull(element);
            return element;
        }

        private static ReportForm DesForm(string name)
        {
            // Loads the full form list with a null argument and takes the first form with that
            // name; a missing form fails the test.
            ReportForm form = ReportFormsList.GetReportFormsList(null).Cast<ReportForm>().FirstOrDefault(f => f.FormName == name);
            Assert.NotNull(form);
            return form;
        }

        /// <summary>Drops fields from the field bank onto the designer's canvas.</summary>
        private static void DesDrop(Form designer, params UIElement[] fields)
        {
            // The drop target is the layout control inside the designer's canvas view.
            Control layout = (Control)DesDialogs.Get(DesDialogs.Get(designer, "mCanvasView"), "LayoutControl");
            // All fields travel in one collection, wrapped in a List<UIElementCollection> as the
            // drag data.
            UIElementCollection dragged = UIElementCollection.NewUIElementList();
            foreach (UIElement field in fields)
            {
                dragged.Add(field);
            }
            // Drag arguments carry screen coordinates, so the point (20, 20) inside the layout is
            // converted to the screen.
            Point at = layout.PointToScreen(new Point(20, 20));
            // No key state is set; both the allowed effect and the chosen effect are Copy.
            DragEventArgs e = new DragEventArgs(new DataObject(new List<UIElementCollection> { dragged }), 0, at.X, at.Y, DragDropEffects.Copy, DragDropEffects.Copy);
            // The layout's drag handlers are called by reflection in the order a real drag raises
            // them: enter, over, then drop.
            DesDialogs.Call(layout, "OnDragEnter", e);
            DesDialogs.Call(layout, "OnDragOver", e);
            DesDialogs.Call(layout, "OnDragDrop", e);
        }

        /// <summary>New form from form management: properties, then the designer (fields, label, spacer, section), save and close.</summary>
        private static void DesDesignNewForm(string name, List<UIElement> fields)
        {
            // Set inside the designer's answer and checked only after the designer has closed.
            bool gridBelowTitle = false;
            using (var admin = new DesAdmin(AdministrationConsole.FormManagement))
            using (var dialogs = new DesDialogs())
            {
                // The first dialog, form properties, gets the name and the fixed description.
                dialogs.Answer(f =>
                {
                    DesDialogs.Enter(DesDialogs.Get(f, "mFormNameTextEdit"), name);
                    DesDialogs.Enter(DesDialogs.Get(f, "mFormDescriptionMemoEdit"), "designed by des");
                    return DesDialogs.Ok(f);
                });
                // The second dialog is the designer: drop the fields, check the layout, add
                // toolbox items, then save and close.
                dialogs.Answer(f =>
                {
                    DesDrop(f, fields.ToArray());
                    CanvasView canvas = (CanvasView)DesDialogs.Get(f, "mCanvasView");
                    var used = IncUi.Find<OblaVo.Bacchus.Windows.Occurrences.Views.UsedFieldListView>(f);
                    // The check passes when the grid's top is at or below the title panel's
                    // bottom. For example, a title bottom of 30 with a grid top of 30 passes,
                    // while a grid top of 20 fails.
                    gridBelowTitle = ((Control)DesDialogs.Get(used, "mFieldGridControl")).Top >= ((Control)DesDialogs.Get(used, "mTitlePanel")).Bottom;
                    // Three toolbox items are added after the dropped fields.
                    foreach (string item in new[] { "Label", "Spacer", "Expandable Section" })
                    {
                        canvas.AddToolBoxItem(item);
                    }
                    ((DevExpress.XtraBars.BarItem)DesDialogs.Get(f, "mSaveAndCloseMenuBarButtonItem")).PerformClick();
                    return true;
                });
                // Blocks until both dialogs have been answered and closed.
                admin.Execute("AddNewFormCommand");
                dialogs.AssertAllAnswered();
            }
            // Asserted outside the dialogs, so a layout failure is reported with its own message.
            Assert.True(gridBelowTitle, "the title covers the used fields");
        }

        /// <summary>A management window opened from the host's Administration menu.</summary>
        private sealed class DesAdmin : IDisposable
        {
            /// <summary>
            /// The window opened by the constructor and closed again by Dispose.
            /// </summary>
            private readonly Form mWindow;

            public DesAdmin(string name)
            {
                // Opens the named window from the host's main form.
                HostMainForm main = ModuleHost.Host.MainForm;
                mWindow = main.Administration.Open(name);
                // LastController is read immediately after Open, so it belongs to this window.
                Controller = (BaseListViewController)main.Administration.LastController;
                // View is the window's first direct child control that is a BaseListView; First
                // throws if there is none.
                View = mWindow.Controls.Cast<Control>().First(c => c is BaseListView);
            }

            public BaseListViewController Controller { get; private set; }

            public Control View { get; private set; }

            /// <summary>
            /// Replaces the view's selection with exactly this one item.
            /// </summary>
            public void Select(object item)
            {
                ((BaseListView)View).Selection.UpdateSelection(new[] { item });
            }

            /// <summary>
            /// Finds the command on the view by name and executes it with the view; the call
            /// returns only once the dialogs it opens have closed.
            /// </summary>
            public void Execute(string command)
            {
                ((Command)DesDialogs.Get(View, command)).PerformExecute(View);
            }

            public void Dispose()
            {
                // The window is closed before it is disposed.
                mWindow.Close();
                mWindow.Dispose();
            }
        }

        /// <summary>Answers the modal dialogs a job opens, in order, as the user would (a timer runs inside their modal loops).</summary>
        private sealed class DesDialogs : IDisposable
        {
            /// <summary>
            /// Answers are taken first in, first out, one for each new modal dialog.
            /// </summary>
            private readonly Queue<Func<Form, bool>> mAnswers = new Queue<Func<Form, bool>>();
            /// <summary>
            /// A modal dialog stays open for several ticks; remembering it means it is answered
            /// only once.
            /// </summary>
            private readonly HashSet<Form> mSeen = new HashSet<Form>();
            /// <summary>
            /// Descriptions of dialogs that found no answer and of answers that threw, reported by
            /// AssertAllAnswered.
            /// </summary>
            private readonly List<string> mUnexpected = new List<string>();
            /// <summary>
            /// A Windows Forms timer ticks through the UI message loop, so it keeps firing inside
            /// the modal loops the dialogs run.
            /// </summary>
            private readonly Timer mTimer = new Timer { Interval = 100 };

            /// <summary>
            /// The timer starts at construction, so answers must be queued before the command that
            /// opens the dialogs is executed.
            /// </summary>
            public DesDialogs()
            {
                mTimer.Tick += Tick;
                mTimer.Start();
            }

            public void Answer(Func<Form, bool> answer)
            {
                mAnswers.Enqueue(answer);
            }

            /// <summary>
            /// The failure message lists every recorded problem; the queue must also be empty.
            /// </summary>
            public void AssertAllAnswered()
            {
                Assert.True(mUnexpected.Count == 0, string.Join("\n", mUnexpected));
                Assert.Empty(mAnswers);
            }

            private void Tick(object sender, EventArgs e)
            {
                // Picks the most recently opened visible modal form that has not been handled yet.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !mSeen.Contains(f));
                if (top == null)
                {
                    return;
                }
                // Marked as seen before it is answered, so later ticks skip it even while it stays
                // open.
                mSeen.Add(top);
                if (mAnswers.Count == 0)
                {
                    // A dialog with no answer left is recorded and cancelled, so that the command
                    // can finish.
                    mUnexpected.Add(top.GetType().Name + ": " + top.Text);
                    top.DialogResult = DialogResult.Cancel;
                    return;
                }
                Func<Form, bool> answer = mAnswers.Dequeue();
                // BeginInvoke posts the answer to the dialog's message queue, so it runs after
                // Tick returns; any nested dialog it opens is picked up by later ticks.
                top.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        answer(top);
                    }
                    catch (Exception ex)
                    {
                        // A failed assertion or a missing control ends up here; the dialog is
                        // cancelled so that the test does not hang.
                        mUnexpected.Add(top.GetType().Name + " answer failed: " + ex);
                        top.DialogResult = DialogResult.Cancel;
                    }
                }));
            }

            public void Dispose()
            {
                // Disposing the timer stops the ticks.
                mTimer.Dispose();
            }

            public static object Get(object target, string name)
            {
                // Walks from the runtime type up through its base types, one level at a time, so
                // private members declared on base classes are found too.
                for (Type type = target.GetType(); type != null; type = type.BaseType)
                {
                    const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly;
                    // At each level a field is tried before a property of the same name.
                    FieldInfo field = type.GetField(name, flags);
                    if (field != null)
                    {
                        return field.GetValue(target);
                    }
                    PropertyInfo property = type.GetProperty(name, flags);
                    if (property != null)
                    {
                        return property.GetValue(target);
                    }
                }
                // Thrown when no level declares the name.
                throw new MissingMemberException(target.GetType().Name, name);
            }

            public static object Call(object target, string name, params object[] arguments)
            {
                // Walks the type hierarchy the same way as Get.
                for (Type type = target.GetType(); type != null; type = type.BaseType)
                {
                    // Matches on name and argument count only, so Call("OnDragDrop", e) finds the
                    // one-parameter method.
                    MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == arguments.Length);
                    if (method != null)
                    {
                        return method.Invoke(target, arguments);
                    }
                }
                // Thrown when no level has a method with that name and number of parameters.
                throw new MissingMethodException(target.GetType().Name, name);
            }

            /// <summary>Types into an editor and leaves it (its bindings write the value).</summary>
            public static void Enter(object editor, string text)
            {
                Control control = (Control)editor;
                // Editors that expose EditValue get the text through it; other controls get Text.
                PropertyInfo editValue = control.GetType().GetProperty("EditValue");
                if (editValue != null)
                {
                    editValue.SetValue(control, text);
                }
                else
                {
                    control.Text = text;
                }
                // WriteValue pushes the value to each bound source at once, without waiting for
                // the control to lose focus.
                foreach (Binding binding in control.DataBindings)
                {
                    binding.WriteValue();
                }
            }

            /// <summary>Presses the dialog's OK button.</summary>
            public static bool Ok(Form dialog)
            {
                // The two OK button field names are tried in order.
                foreach (string name in new[] { "mOKSimpleButton", "mOkButton" })
                {
                    FieldInfo field = null;
                    // Climbs the base types until a field with that name is found.
                    for (Type type = dialog.GetType(); type != null && field == null; type = type.BaseType)
                    {
                        field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                    }
                    // Counts only when the field holds a Button.
                    if (field != null && field.GetValue(dialog) is Button)
                    {
                        ((Button)field.GetValue(dialog)).PerformClick();
                        // Returns true so that Ok can be passed straight to Answer.
                        return true;
                    }
                }
                // Inside an answer this exception is caught by Tick, which records it and cancels
                // the dialog.
                throw new InvalidOperationException("No OK button on " + dialog.GetType().Name);
            }
        }

        #endregion
    }
}
