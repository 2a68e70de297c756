/*
 * Shows a modal picker for a field's default value: an editor matching the element's data type is
 * placed in the panel, loaded with the current default, and read back through Value. Setup must
 * run before Value is used, since both getter and setter switch on the control it creates. For
 * reference lists whose lookup list is not already cached, the list is fetched in the background.
 * Its completion is marshalled to the UI thread, where the list is attached and the element's
 * default is loaded again. PropertyEditor uses the Value of a date element as a bool.
 */
namespace OblaVo.Bacchus.Windows.Occurrences.DesignerPropertyGrid
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;

	using OblaVo.Bacchus.BusinessObjects.Core.ReferenceLists;
	using OblaVo.Bacchus.BusinessObjects.Occurrences;

	using OblaVo.Bacchus.Common.Customisation;
	using OblaVo.Bacchus.Common.Windows.Core;
	using OblaVo.Bacchus.Core.Components;
	using OblaVo.Bacchus.Windows.Occurrences.Factories;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraEditors.Controls;
	using OblaVo.Bacchus.Windows.OccurrencesControls;
	using OblaVo.XtraControls;

	using OblaVo.CommonStructures;
	using OblaVo.Bacchus.BusinessObjects.Core;
	using Alsavia.Threading;
	using OblaVo.CSLAUtils.ReferenceListCache;

	public partial class DefaultValueDialog : DevExpress.XtraEditors.XtraForm
	{
		private Control						mControl				= null;
		private UIElement					mElement				= null;
		private UserDefinedListFetchHelper	mListFetchHelper		= null;
		/// <summary>
		/// Set only for list-reference elements; the fetch completion and the SearchEdit display
		/// handler both read its List.
		/// </summary>
		private OblaVo.Bacchus.Common.UI.DevX.BaseEditController mController = null;
		private delegate void ListCompleteHandler(ReferenceListItemLookupList list);

		public DefaultValueDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			mListFetchHelper = new UserDefinedListFetchHelper();

			// These subscriptions are removed again in Dispose before the helper is disposed.
			mListFetchHelper.WorkComplete += new WorkCompleteHandler(ListFetchComplete);
			mListFetchHelper.WorkException += new WorkExceptionHandler(ListFetchException);
		}

		internal void Setup(UIElement element)
		{
			mElement = element;
			SetupControl(element);

			// SetupControl returns without creating a control for dates, so the check box built
			// here is the only control a date element gets.
			if(element.DataType == "date")
				SetupDateControl(element);
		}

		private void SetupControl(UIElement uiElement)
		{
			if(uiElement.DataType == "list")
			{
				mControl = ControlFactory.GetController("Occurrence", uiElement).Control;
				mDefaultValuePanel.Controls.Add(mControl);	
				mControl.Dock = DockStyle.Fill;

				switch (uiElement.ControlType)
				{
					case "CheckArray":
						((CheckArray)mControl).DataSource = uiElement.CheckList;
						((CheckArray)mControl).MultiSelect = uiElement.IsMultiSelect;
						// CheckArray and ComboBoxEdit take their choices from CheckList; a "list"
						// element with another control type goes on to the checks below.
						return;

					case "ComboBoxEdit":
						foreach(string item in uiElement.CheckList)
							((ComboBoxEdit)mControl).Properties.Items.Add(item);
						return;
				}
			}

			if(uiElement.DataType == "list-reference")
			{
				mController = ControlFactory.GetController("Occurrence", uiElement);
				int listId = uiElement.ListID;
				BusinessObjectDescriptor descriptor = BacchusClientMetadata.GetObjectDescriptor(mListFetchHelper.GetListIdentifier(listId));
				// When NewLookupList yields no IList, the element's list is taken from
				// ReferenceListCache; otherwise it comes from LookupListCache or, if not cached, a
				// low-priority fetch finished in HandleListComplete.
				IList list = ReferenceListFactory.Instance.NewLookupList(descriptor.Name) as IList;

				// if the lookuplist is not a lookuplist, it must be a reference list
				if (list == null)
				{
					mController.List =	(IList)ReferenceListCache.Instance.GetList(descriptor.Name);
				}
				else
				{
					// if the lookuplist has been deserialised from the metadata cache, get reference to it 
					if (LookupListCache.Instance.ContainsList(mListFetchHelper.GetListIdentifier(uiElement.ListID)))
						mController.List = (IList)LookupListCache.Instance.GetList(mListFetchHelper.GetListIdentifier(uiElement.ListID));
					else
						mListFetchHelper.FetchUserDefinedList(RequestPriority.Low, listId);

				}
				mControl = mController.Control;
				mDefaultValuePanel.Controls.Add(mControl);	
				mControl.Dock = DockStyle.Fill;


				if(mControl is LookUpEdit)
				{
					// Each descriptor display column becomes a popup column, sorted by the first;
					// the editor shows FriendlyName and stores ID.
					foreach(string column in descriptor.DisplayColumns)
					{
						LookUpColumnInfo colInfo = new LookUpColumnInfo(column);
						((LookUpEdit)mControl).Properties.Columns.Add(colInfo);
					}
					((LookUpEdit)mControl).Properties.SortColumnIndex = 0;
					((LookUpEdit)mControl).Properties.ImmediatePopup = true;
					((LookUpEdit)mControl).Properties.DisplayMember = "FriendlyName";
					((LookUpEdit)mControl).Properties.ValueMember = "ID";
				}

				if(mControl is SearchEdit)
				{
					((SearchEdit)mControl).DisplayValue += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.DefaultValueDialog_DisplayValue);
				}

				if(mControl is TreeViewLookupEdit)
					((RepositoryItemLookUpEditBase)((TreeViewLookupEdit)mControl).Properties).DisplayMember = "Name";

				return;
			}

			if(uiElement.DataType == "date")
				return;

			// Remaining data types use the control the factory creates for occurrence editing.
			mControl = ControlFactory.GetController("Occurrence", uiElement).Control;
			mDefaultValuePanel.Controls.Add(mControl);	
			mControl.Dock = DockStyle.Fill;
		}

		private void DefaultValueDialog_DisplayValue(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
		{
			int intResult;
			// Example: EditValue "42" parses to 42, and the first IReferenceItem in the list with
			// ID 42 supplies the shown name; no parse or no match leaves the default text.
			if(mController.List != null && ((SearchEdit)sender).EditValue != null && int.TryParse(((SearchEdit)sender).EditValue.ToString(), out intResult))
				foreach(object item in mController.List)
					if(item is IReferenceItem && ((IReferenceItem)item).ID == intResult)
					{
						e.DisplayText = ((IReferenceItem)item).Name;
						return;
					}
		}

		/// <summary>
		/// Something went wrong retrieving the reference list item lookup list
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		private void ListFetchException(object sender, WorkExceptionEventArgs args)
		{
		}

		/// <summary>
		/// Reference list item lookup list has been retrieved
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		private void ListFetchComplete(object sender, WorkCompleteEventArgs args)
		{

			if (this.InvokeRequired)
			{
				// The fetch helper may finish off the UI thread, so the call is marshalled with
				// Invoke before any control is touched.
				this.Invoke(new ListCompleteHandler(this.HandleListComplete),new object[] {((ListFetchInfo)args.Data).List});
				return;
			}
			HandleListComplete(((ListFetchInfo)args.Data).List);
		}

		/// <summary>
		/// Handle completion of reference list item lookup fetch
		/// </summary>
		/// <param name="list"></param>
		private void HandleListComplete(ReferenceListItemLookupList list)
		{
			mController.List = (IList)list;
			// The default is loaded again once the list exists, so the editor can match the stored
			// value against its items.
			Value = mElement.DefaultValue;
		}

		private void SetupDateControl(UIElement uiElement)
		{
			mControl = new CheckEdit();
			mDefaultValuePanel.Controls.Add(mControl);
			((CheckEdit)mControl).Text = global::OblaVo.Bacchus.Windows.Occurrences.Strings.SDefaultDateTimeText;
			mControl.Dock = DockStyle.Fill;

			if(uiElement.DefaultValue == "Today")
				((CheckEdit)mControl).Checked = true;
		}

		/// <summary>
		/// Value property - sets or gets the value of 'mControl'
		/// </summary>
		public object Value
		{
			get
			{
				// The switch is on the runtime type name, so a control whose type name is not
				// listed returns null.
				switch (mControl.GetType().Name)
				{
					case "DateEdit":
					case "TimeEdit":
					case "DateTimeEdit":

						if (((CheckEdit)mControl).Checked)
							return "Today";

						break;
					case "CheckArray":
						return ((CheckArray)mControl).EditValue;
					case "TextEdit":
					case "MemoEdit":
					case "SpinEdit":
					case "ComboBoxEdit":
					case "TreeViewLookupEdit":
					case "SearchEdit":
					case "LookUpEdit":
						return ((BaseEdit)mControl).EditValue;
					// Date elements land here because SetupDateControl uses a CheckEdit, so their
					// Value is a bool.
					case "CheckEdit":
						return ((CheckEdit)mControl).Checked;
					case "MultiSelectListEdit":
						return ((MultiSelectListEdit)mControl).EditValue;
					default :
						return null;
				}
				// Reached only from the date cases when the box is unchecked.
				return string.Empty;
			}

			set
			{
				switch (mControl.GetType().Name)
				{
					case "CheckArray":
						((CheckArray)mControl).EditValue = value.ToString();
						break;
					case "TextEdit":
					case "MemoEdit":
					case "DateEdit":
					case "TimeEdit":
					case "SpinEdit":
					case "ComboBoxEdit":
					case "LookUpEdit":
					case "SearchEdit":
					case "TreeViewLookupEdit":
						((BaseEdit)mControl).EditValue = mElement.DefaultValue;
						break;
					case "DateTimeEdit":
					case "CheckEdit":

						// Null or empty leaves the box as is; "Today" checks it; any other text
						// goes to bool.Parse, which throws unless it reads true or false.
						if (value != null && value.ToString() != String.Empty)
						{
							if (value.ToString() == "Today")
							{
								((CheckEdit)mControl).Checked = true;
								return;
							}

							((CheckEdit)mControl).Checked = bool.Parse(value.ToString());
						}

						break;
					case "MultiSelectListEdit":
						((MultiSelectListEdit)mControl).EditValue = mElement.DefaultValue;
						break;
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}

				// Unsubscribe all ancilliary component event handlers
				mListFetchHelper.WorkComplete -= new WorkCompleteHandler(ListFetchComplete);
				mListFetchHelper.WorkException -= new WorkExceptionHandler(ListFetchException);
				// Handlers are removed first, so the helper no longer holds references to this
				// form once it is disposed.
				mListFetchHelper.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}
