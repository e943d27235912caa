/*
 * Shows the character's voice events for editing and writes the edits back to the character data.
 * Startup, recognizing and processing are fixed entries, and conversation is a nested list of
 * children. Initialize reads DataManager.Instance.EditCharData.Event and turns each stored string
 * mascot id into integer BaseData and ReplaceData inside an EventSetting. Saving goes the other
 * way and writes two-digit strings. selectedIndex and selectedChildIndex track the selection, and
 * each selection builds a new VoiceEventEdit in pnlEdit. Every move, add or reselect first goes
 * through IsContinueSelectChange, which can save the pending edits, discard them or cancel the
 * move.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MachiCharTool.Data;
using MachiCharTool.Common;
using MachiCharTool.Messages;
using Message = MachiCharTool.Messages.Message;
using ControlLibrary;

namespace MachiCharTool.Controls.VoiceEvent
{
	/// <summary>

	///  éçé¨çèæ

	/// </summary>
	public class VoiceEventPanel : TabItemControl
	{

		/// <summary>

		/// ã¤ãã³ãæé ãªã¹ã

		/// </summary>
		private ControlList conversationEventList;

		  /// <summary>
		  /// Editor currently shown in pnlEdit. A new instance is created on each selection, so its
		  /// EditData and isModified belong to the entry selected at that time.
		  /// </summary>
		  private VoiceEventEdit editControl;
		  /// <summary>

	/// å¿è¦ã§ãè¨­è¨å¨ã®å¤æ°ã§ãã
	/// </summary>
	private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// å¿è¦ã§ãè¨­è¨å¨ã®å¤æ°ã§ãã
		/// </summary>
		private System.Windows.Forms.Label lblComment;

		/// <summary>
		/// ã¤ãã³ãä¸è¦§
		/// </summary>
		private ControlList eventControlList;

		/// <summary>
		/// åºåã¿æ§ææ
		/// </summary>
		private TableLayoutPanel pnlEvent;

		/// <summary>
		/// ç¼éæ®çç»é¢
		/// </summary>
		public Panel pnlEdit;

		/// <summary>
		/// False before any editor exists; otherwise reports the editor's own isModified.
		/// </summary>
		public bool isMobified
		{
			get { return (editControl != null && editControl.isModified); }
		}

		/// <summary>
		/// Position of the selected entry in eventControlList, or -1 before the first selection.
		/// While a conversation child is selected it holds eventControlList.Items.Count - 1, the
		/// position of the nested list, which is 3 with the four entries Initialize adds.
		/// </summary>
		private int selectedIndex = -1;

		/// <summary>
		/// Position of the selected child in conversationEventList, or -1 when a fixed event is
		/// selected or after a child was deleted.
		/// </summary>
		private int selectedChildIndex = -1;

		/// <summary>
		/// Builds only the designer layout. The lists stay empty and conversationEventList stays
		/// null until Initialize is called.
		/// </summary>
		public VoiceEventPanel()
		{
			// ããã¯ãã¶ã¤ããµãã¼ãã«å¿è¦ã§ã
			InitializeComponent();
		}

		/// <summary>

		/// ã¤ãã³ããªã¹ããã¼ãºã¯ãªãã¯æ(ã¤ãã³ããªã¹ã)

		/// </summary>
		/// <param name="sender"></param>

		/// <param name="e"></param>
		protected void ControlList_ItemClick(object sender, EventArgs e)
		{
			// Fixed events sit inside ControlContainer wrappers, so any other sender is ignored.
			ControlContainer control = sender as ControlContainer;
			if (control != null)
			{
				// Clicking the entry that is already selected does nothing, which keeps the editor
				// and its unsaved edits.
				if (control.IsSelected) return;
				// The user may save, discard or cancel here; on cancel the current selection
				// stays.
				if(!IsContinueSelectChange())return;
				control.Focus();
				// For fixed events the container's position equals the EventType index: 0 startup,
				// 1 recognizing, 2 processing.
				SelectControlListItem(eventControlList.Items.IndexOf(control));
			}
		}

		/// <summary>

		/// ã¤ãã³ããªã¹ããã¼ãºã¯ãªãã¯æ(ä¼è©±ã¤ãã³ããªã¹ã)

		/// </summary>
		/// <param name="sender"></param>

		/// <param name="e"></param>
		protected void ControlList_ChildItemClick(object sender, EventArgs e)
		{
			// Children of the conversation list are VoiceEventItemChild controls, not containers.
			VoiceEventItemChild control = sender as VoiceEventItemChild;
			if (control != null)
			{
				if (control.IsSelected) return;
				// Same save, discard or cancel prompt as for fixed events, asked before the
				// selection moves.
				if (!IsContinueSelectChange()) return;
				control.Focus();
				// The child's position in the nested list becomes selectedChildIndex inside
				// SelectControlListChildItem.
				SelectControlListChildItem(conversationEventList.Items.IndexOf(control));
			}
		}

		/// <summary>

		/// ã¤ãã³ããªã¹ããã¼ãºã­ã¼ããã¦ã³æ(ã¤ãã³ããªã¹ã)

		/// </summary>
		/// <param name="sender"></param>

		/// <param name="e"></param>
		protected void ControlList_ItemKeyDown(object sender, KeyEventArgs e)
		{
			// Only the up and down arrows move the selection; every other key returns here.
			if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down) return;
			// A key press on an item that is not selected hands focus back to the list instead of
			// moving.
			if (!(sender as SelectableControl).IsSelected)
			{
				eventControlList.ReFocus(null, null);
				return;
			}
			ControlContainer control = sender as ControlContainer;
			if (control != null)
			{
				control.Focus();
				int controlIndex = eventControlList.Items.IndexOf(control);
				// Up moves to the previous fixed entry while one exists above.
				if (e.KeyCode == Keys.Up && 0 < controlIndex)
				{
					ControlList_ItemClick(eventControlList.Items[controlIndex - 1] as ControlContainer, null);
				}
				else if (e.KeyCode == Keys.Down && controlIndex + 1 < eventControlList.Items.Count - 1)
				{
					// The target must stay below Count - 1, the nested list's position. With four
					// entries, Down from 0 goes to 1 and from 1 goes to 2, while from 2 the next
					// branch applies.
					ControlList_ItemClick(eventControlList.Items[controlIndex + 1] as ControlContainer, null);
				}
				else if (e.KeyCode == Keys.Down && 0 < conversationEventList.Items.Count)
				{
					// From the last fixed entry, Down enters the conversation list at its first
					// child, if there is one.
					ControlList_ChildItemClick(conversationEventList.Items[0] as VoiceEventItemChild, e);
				}
			}
		}

		/// <summary>

		/// ã¤ãã³ããªã¹ããã¼ãºã­ã¼ããã¦ã³æ(ä¼è©±ã¤ãã³ããªã¹ã)

		/// </summary>

		/// <param name="sender"></param>

		/// <param name="e"></param>
		protected void ControlList_ChildItemKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down) return;
			if (!(sender as SelectableControl).IsSelected)
			{
				eventControlList.ReFocus(null, null);
				return;
			}
			VoiceEventItemChild control = sender as VoiceEventItemChild;
			if (control != null)
			{
				int controlIndex = conversationEventList.Items.IndexOf(control);
				// Up moves within the children while a previous child exists.
				if (e.KeyCode == Keys.Up && 0 < controlIndex)
				{
					ControlList_ChildItemClick(conversationEventList.Items[controlIndex - 1] as VoiceEventItemChild, null);
				}
				else if (e.KeyCode == Keys.Up)
				{
					// Up from the first child leaves the nested list. selectedIndex is 3 while a
					// child is selected, so this targets entry 2, the processing event.
					ControlList_ItemClick(eventControlList.Items[selectedIndex - 1] as ControlContainer, null);
				}
				else if (e.KeyCode == Keys.Down && controlIndex + 1 < conversationEventList.Items.Count)
				{
					// Down stops at the last child; nothing follows the nested list.
					ControlList_ChildItemClick(conversationEventList.Items[controlIndex + 1] as VoiceEventItemChild, null);
				}
			}
		}

		/// <summary>

		/// ä¼è©±ã¤ãã³ããªã¹ãè¿½å ãã¿ã³æ

		/// </summary>

		/// <param name="sender"></param>

		/// <param name="e"></param>
		protected void ConversationList_AddButtonClick(object sender, EventArgs e)
		{
			// The conversation list is capped at 100 children. The check runs before the save
			// prompt, so a full list never asks about pending edits.
			if (100 <= conversationEventList.Items.Count)
			{
				MachiCharMethod.ShowMessageBox(Message.ERRMSG_EV_ADD_CONVERSATIONEVENT, Message.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (!IsContinueSelectChange()) return;
			// The new child has no EventTypeNo and no stored ConversationEvent until it is saved.
			AddChildItem();
			OnDataChanged(null);
			// The new child is always appended, so its position is the last one.
			SelectControlListChildItem(conversationEventList.Items.Count - 1);
		}

		/// <summary>

		/// ä¼è©±ã¤ãã³ããªã¹ãåé¤ãã¿ã³æ

		/// </summary>

		/// <param name="sender"></param>

		/// <param name="e"></param>
		protected void ConversationList_DelButtonClick(object sender, EventArgs e)
		{
			// Deletion happens only after an explicit Yes.
			if (MachiCharMethod.ShowMessageBox(MachiCharDef.MsgBoxMsg_Delete, Message.MSG_TITLE_CONFIRMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			DeleteChildItem();
			if (0 < conversationEventList.Items.Count)
			{
				SelectControlListChildItem(0 < selectedChildIndex ? selectedChildIndex - 1 : 0);
			}
			else
			{
				// Once the last child is gone, the selection falls back to the startup entry and
				// no child stays selected.
				SelectControlListItem(0);
				selectedChildIndex = -1;
			}
		}

		/// <summary>

		/// ä¿å­éç¥

		/// </summary>

		/// <param name="sender"></param>

		/// <param name="e"></param>
		protected void EditControl_SaveEvent(object sender, EventArgs e)
		{
			// Without an editor there is nothing to save.
			if (editControl == null) return;
			// The character data is updated first, then the list item gets the same EditData.
			SaveEventData(editControl.EditData);
			// Positions below Count - 1 are fixed events; the last position is the nested list, so
			// the else branch handles a selected child.
			if (selectedIndex < eventControlList.Items.Count - 1)
			{
				ControlContainer control = eventControlList.Items[selectedIndex] as ControlContainer;
				if (control != null && control.Content != null && control.Content is VoiceEventItem)
				{
					(control.Content as VoiceEventItem).EditData = editControl.EditData;
				}
				// Reselecting creates a new editor around the saved data.
				SelectControlListItem(selectedIndex);
			}
			else
			{
				// selectedChildIndex locates the child whose edits were just saved.
				VoiceEventItemChild control = conversationEventList.Items[selectedChildIndex] as VoiceEventItemChild;
				if (control != null)
				{
					control.EditData = editControl.EditData;
				}
				SelectControlListChildItem(selectedChildIndex);
			}
		}

		/// <summary>
		/// Forwards every change inside the editor as this panel's own DataChanged.
		/// </summary>
		private void pnlEdit_DataChanged(object sender, EventArgs e)
		{
			OnDataChanged(null);
		}

		/// <summary>

		/// ãã¼ã¿ã¤ãã³ãæé

		/// </summary>
		public void Initialize()
		{
			// Both parts are hidden while the lists are rebuilt and shown again at the end.
			eventControlList.Visible = false;
			pnlEdit.Visible = false;
			eventControlList.Items.Clear();
			// The nested list from a previous call is disposed because AddEventListItem creates a
			// new one below.
			if (conversationEventList != null) conversationEventList.Dispose();
			// The order of these four calls fixes positions 0 to 3, which EventType.Index and the
			// Count - 1 checks depend on.
			AddEventItem(VoiceEventPanel.EventType.STARTUP, DataManager.Instance.EditCharData.Event.Startup);
			AddEventItem(VoiceEventPanel.EventType.RECOGNIZING, DataManager.Instance.EditCharData.Event.Recognizing);
			AddEventItem(VoiceEventPanel.EventType.PROCESSING, DataManager.Instance.EditCharData.Event.Processing);
			conversationEventList = AddEventListItem(VoiceEventPanel.EventType.CONVERSATION, DataManager.Instance.EditCharData.Event.ConversationList);
			// Starts with the startup entry selected, which also creates the first editor that
			// IsContinueSelectChange needs.
			SelectControlListItem(0);
			selectedChildIndex = -1;
			eventControlList.Visible = true;
			pnlEdit.Visible = true;
		}

		/// <summary>

		/// ä¿å­éç¥ãã¿ã³ãã¯ãªãã¯æã®ãã¼ã¿ä¿å­å¦ç

		/// </summary>

		/// <returns><c>true</c>: ãã¼ã¿ãä¿å­ãã¾ãã<br/>

		///     <c>false</c>: ä¿å­ãä¸­æ­¢ãã¾ãã</returns>
		public bool SaveNotify()
		{
			// With no editor nothing is pending, so the save counts as done.
			if (editControl == null) return true;
			return editControl.DataSaveNotify();
		}

		/// <summary>
		/// Rebuilds the editor for the current entry. When a child is selected, selectedIndex
		/// points at the nested list, so SelectControlListItem reselects the child at
		/// selectedChildIndex.
		/// </summary>
		public void ReloadCurrentControl()
		{
			SelectControlListItem(selectedIndex);
		}

		/// <summary>
		/// True as soon as any entry has a base row with mascot id 0 or above, or a replacement row
		/// with such a mascot or any condition 0 or above. Values of -1, the BaseData default,
		/// count as empty, so entries holding only defaults give false.
		/// </summary>
		public bool HasInputted()
		{
			bool hasInput = false;
			foreach (Control control in eventControlList.Items)
			{
				ControlContainer controlContainer = control as ControlContainer;
				if (controlContainer != null && controlContainer.Content != null && controlContainer.Content is VoiceEventItem && (VoiceEventItem)controlContainer.Content != null)
				{
					List<BaseData> baseDataList = ((VoiceEventItem)controlContainer.Content).EditData.BaseDataList;
					for (int i = 0; i < baseDataList.Count; i++)
					{
						if (baseDataList[i] != null && baseDataList[i].MascotData >= 0)
						{
							hasInput = true;
							// This break leaves only the inner loop; the check at the end of the
							// outer body stops the outer loop.
							break;
						}
					}
					List<ReplaceData> replaceDataList = ((VoiceEventItem)controlContainer.Content).EditData.ReplaceDataList;
					for (int j = 0; j < replaceDataList.Count; j++)
					{
						BaseData baseData = replaceDataList[j].BaseData;
						if (baseData != null && baseData.MascotData >= 0)
						{
							hasInput = true;
							break;
						}

						if (replaceDataList[j].ConditionList.Exists(x => x >= 0))
						{
							hasInput = true;
							break;
						}
					}
					if(hasInput) break;
				}
			}
			// The conversation children are scanned only when no fixed event had input.
			if (!hasInput)
			{
				foreach (Control control in conversationEventList.Items)
				{
					VoiceEventItemChild childItem = control as VoiceEventItemChild;
					if (childItem != null)
					{
						List<BaseData> baseDataList = childItem.EditData.BaseDataList;
						for (int i = 0; i < baseDataList.Count; i++)
						{
							if (baseDataList[i] != null && baseDataList[i].MascotData >= 0)
							{
								hasInput = true;
								break;
							}
						}
						List<ReplaceData> replaceDataList = childItem.EditData.ReplaceDataList;
						for (int j = 0; j < replaceDataList.Count; j++)
						{
							BaseData baseData = replaceDataList[j].BaseData;
							if (baseData != null && baseData.MascotData >= 0)
							{
								hasInput = true;
								break;
							}

							if (replaceDataList[j].ConditionList.Exists(x => x >= 0))
							{
								hasInput = true;
								break;
							}
						}
						if (hasInput) break;
					}
				}
			}
			return hasInput;
		}

		/// <summary>

		/// ã¤ãã³ãé ç®ãè¿½å ãã

		/// </summary>

		/// <param name="type">ã¤ãã³ãã¿ã¤ã</param>

		/// <param name="eventData">ã¤ãã³ããã¼ã¿</param>
		protected void AddEventItem(EventType type, VoiceCommonEvent eventData)
		{
			// Turns the stored string data into integer EditData and adds the item to the list. A
			// null eventData yields an item with empty lists.
			VoiceEventItem eventItem = new VoiceEventItem(type);
			if (eventData != null)
			{
				if (eventData.BaseDataList != null)
				{
					foreach (BaseVoice data in eventData.BaseDataList)
					{
						BaseData d = new BaseData();
						// A missing fixData is created in the stored data itself, so the read
						// below never sees null.
						if (data.fixData == null) data.fixData = new BaseVoice.FixBaseVoice();
						int mascotId = 0;
						// "07" becomes 7; a null or non-numeric id leaves MascotData at -1.
						if (int.TryParse(data.fixData.MascotId, out mascotId))
						{
							d.MascotData = mascotId;
						}
						eventItem.EditData.BaseDataList.Add(d);
					}
				}
				if (eventData.ReplaceDataList != null)
				{
					foreach (ReplaceVoice data in eventData.ReplaceDataList)
					{
						ReplaceData d = new ReplaceData();
						if (data.fixData == null) data.fixData = new ReplaceVoice.FixRepVoice();
						int mascotId = 0;
						if (int.TryParse(data.fixData.MascotId, out mascotId))
						{
							d.BaseData.MascotData = mascotId;
						}
						// Conditions use int.Parse, which throws FormatException for a non-numeric
						// id.
						d.ConditionList = (from x in data.fixData.ConditionIdList select int.Parse(x)).ToList();
						eventItem.EditData.ReplaceDataList.Add(d);
					}
				}
			}
			// Fixed entries are 266 by 30 pixels.
			int width = 266;
			int height = 30;
			var container = eventControlList.AddContainerItem(eventItem, width, height);
			container.ItemClick += new EventHandler(ControlList_ItemClick);
			container.ItemKeyDown += new KeyEventHandler(ControlList_ItemKeyDown);
		}

		/// <summary>

		/// ã¤ãã³ãé ç®ãä½ã¤ το¢ãã¼ã¿è¡¨ç¤ºç¨ã®ã¤ãã³ãé ç®ãä½æãã¾ã

		/// </summary>
		/// <param name="type">ã¤ãã³ãã¿ã¤ã</param>
		/// <param name="eventData">ã¤ãã³ããã¼ã¿</param>
		/// <returns>ä½æãããã¤ãã³ãé ç®</returns>
		protected VoiceEventItem CreateEventItem(EventType type, VoiceCommonEvent eventData)
		{
			// Performs the same conversion as AddEventItem but returns the item without adding it
			// to any list. IsContinueSelectChange uses its EditData to restore a fixed event from
			// stored data when edits are discarded.
			VoiceEventItem eventItem = new VoiceEventItem(type);
			if (eventData != null)
			{
				if (eventData.BaseDataList != null)
				{
					foreach (BaseVoice data in eventData.BaseDataList)
					{
						BaseData d = new BaseData();
						if (data.fixData == null) data.fixData = new BaseVoice.FixBaseVoice();
						int mascotId = 0;
						if (int.TryParse(data.fixData.MascotId, out mascotId))
						{
							d.MascotData = mascotId;
						}
						eventItem.EditData.BaseDataList.Add(d);
					}
				}
				if (eventData.ReplaceDataList != null)
				{
					foreach (ReplaceVoice data in eventData.ReplaceDataList)
					{
						ReplaceData d = new ReplaceData();
						if (data.fixData == null) data.fixData = new ReplaceVoice.FixRepVoice();
						int mascotId = 0;
						if (int.TryParse(data.fixData.MascotId, out mascotId))
						{
							d.BaseData.MascotData = mascotId;
						}
						d.ConditionList = (from x in data.fixData.ConditionIdList select int.Parse(x)).ToList();
						eventItem.EditData.ReplaceDataList.Add(d);
					}
				}
			}
			return eventItem;
		}

		/// <summary>

		/// ã¤ãã³ãé ç®ãé¸æ

		/// </summary>
		/// <param name="index">ãªã¹ãã®æå®ã¤ã³ãããã¹</param>
		private void SelectControlListItem(int index)
		{
			// The delete button starts disabled and is enabled again only if a child ends up
			// selected.
			conversationEventList.ChangeStateDelbtn(false);

			// ç¾å¨é¸æä¸­ã®é ç®ãé¸æè§£é¤
			if (0 <= selectedIndex)
			{
				if (eventControlList.Items[selectedIndex] is ControlContainer)
				{
					(eventControlList.Items[selectedIndex] as ControlContainer).IsSelected = false;
				}
			}
			// The bounds check covers a child that was removed since it was selected.
			if (0 <= selectedChildIndex && selectedChildIndex < conversationEventList.Items.Count)
			{
				(conversationEventList.Items[selectedChildIndex] as VoiceEventItemChild).IsSelected = false;
			}
			SelectableControl selectedItem = null;
			// Indexes 0 to 2 are fixed events. The nested list's index reselects the child at
			// selectedChildIndex, which is how ReloadCurrentControl refreshes a child.
			if (index < EventType.CONVERSATION.Index)
			{
				selectedItem = eventControlList.Items[index] as ControlContainer;
				// Selecting a fixed event clears any child selection.
				selectedChildIndex = -1;
			}
			else
			{
				selectedItem = conversationEventList.Items[selectedChildIndex] as VoiceEventItemChild;
			}
			// æå®é ç®ãé¸æ
			if (selectedItem != null)
			{
				selectedItem.IsSelected = true;
				// selectedIndex changes only when an item was found at the requested position.
				selectedIndex = index;
				if (selectedItem is ControlContainer)
				{
					VoiceEventItem item = (selectedItem as ControlContainer).Content as VoiceEventItem;
					if (item != null)
					{
						addPnlEditControl(item.EditData);
					}
				}
				else
				{
					VoiceEventItemChild item = selectedItem as VoiceEventItemChild;
					if (item != null)
					{
						addPnlEditControl(item.EditData);

						conversationEventList.ChangeStateDelbtn(true);
					}
				}
			}
		}

		/// <summary>
		/// Replaces the editor in pnlEdit with a new one around editData. The old controls are
		/// disposed before they are removed.
		/// </summary>
		private void addPnlEditControl(VoiceEventPanel.EventSetting editData)
		{
			editControl = new VoiceEventEdit();
			editControl.EditData = editData;
			editControl.SaveEvent += new EventHandler(EditControl_SaveEvent);
			if (editControl != null)
			{
				editControl.DataChanged = new EventHandler(pnlEdit_DataChanged);
			}
			// ToList takes a snapshot first, so disposing controls does not change the collection
			// being enumerated.
			pnlEdit.Controls.Cast<Control>().ToList().ForEach(c => c.Dispose());
			pnlEdit.Controls.Clear();
			pnlEdit.Controls.Add(editControl);
		}

		/// <summary>

		/// ã¤ãã³ãé ç®ãªã¹ããè¿½å ãã

		/// </summary>

		/// <param name="type">ã¤ãã³ãã¿ã¤ã</param>

		/// <param name="eventDataList">ã¤ãã³ããã¼ã¿ä¸è¦§</param>

		/// <returns>è¿½å ãããã³ã³ãã­ã¼ã«</returns>
		protected ControlList AddEventListItem(EventType type, List<ConversationEvent> eventDataList)
		{
			int width = 262;
			int height = 40;
			// The nested list becomes the last entry of eventControlList, under the conversation
			// type name.
			ControlList eventList = eventControlList.AddListItem(Message.EV_LBL_TYPE_CONVERSATION, width, height);
			eventList.AddButtonClick += new EventHandler(ConversationList_AddButtonClick);
			eventList.DelButtonClick += new EventHandler(ConversationList_DelButtonClick);
			// Paging buttons are hidden because the list grows to fit its children instead.
			eventList.IsVisibleNextViewButton = false;
			eventList.IsVisiblePrevViewButton = false;
			if (eventDataList != null)
			{
				foreach (var data in eventDataList)
				{
					VoiceEventItemChild childItem = CreateChildItem(type, data);
					// Index records the child's position in the list at the time it is created.
					childItem.EditData.Index = eventList.Items.Count;
					// Each child adds 30 pixels, the same step that AddChildItem adds and
					// DeleteChildItem takes away.
					eventList.Height += 30;
					eventList.AddItem(childItem, width, height);
				}
			}
			return eventList;
		}

		/// <summary>
		/// Builds a conversation child from a stored ConversationEvent. AddChildItem passes an
		/// empty one, which yields a child with no EventTypeNo and a single unset base row.
		/// </summary>
		protected VoiceEventItemChild CreateChildItem(EventType type, ConversationEvent eventData)
		{
			VoiceEventPanel.EventSetting editData = new EventSetting(type);
			int n = 0;
			if (eventData.EventNo != null && int.TryParse(eventData.EventNo, out n))
			{
				editData.EventTypeNo = n;
			}

			VoiceEventItemChild childItem = new VoiceEventItemChild();
			childItem.EditData = editData;
			if (eventData.BaseDataList != null)
			{
				foreach (BaseVoice data in eventData.BaseDataList)
				{
					BaseData d = new BaseData();
					if (data.fixData == null) data.fixData = new BaseVoice.FixBaseVoice();
					// If MascotId is null or not numeric, MascotData keeps its default of -1,
					// as for fixed events.
					int mascotId;
					if (int.TryParse(data.fixData.MascotId, out mascotId)) d.MascotData = mascotId;
					childItem.EditData.BaseDataList.Add(d);
				}
			}
			// A child always has at least one base row, even when the stored list is empty; that
			// row starts unset at -1.
			if (childItem.EditData.BaseDataList.Count <= 0)
			{
				childItem.EditData.BaseDataList.Add(new BaseData()
				{
					MascotData = -1
				});
			}

			ConversationEvent child = eventData;
			// A null or non-numeric EventNo leaves EventTypeNo null. IsContinueSelectChange treats
			// such a child as never saved and deletes it on discard.
			childItem.EditData.EventTypeNo = null;
			if (child != null)
			{
				if (int.TryParse(child.EventNo, out n))
				{
					childItem.EditData.EventTypeNo = n;
				}
			}
			if (eventData.ReplaceDataList != null)
			{
				foreach (ReplaceVoice data in eventData.ReplaceDataList)
				{
					ReplaceData d = new ReplaceData();
					// Replacement rows use fixData as it stands and int.Parse, so a stored
					// replacement needs fixData and numeric ids; otherwise this throws.
					d.BaseData.MascotData = int.Parse(data.fixData.MascotId);
					foreach (var id in data.fixData.ConditionIdList)
					{
						d.ConditionList.Add(int.Parse(id));
					}
					childItem.EditData.ReplaceDataList.Add(d);
				}
			}
			childItem.ItemClick = new EventHandler(ControlList_ChildItemClick);
			childItem.ItemKeyDown = new KeyEventHandler(ControlList_ChildItemKeyDown);
			// Children are indented 12 pixels inside the nested list.
			childItem.Margin = new Padding(12, 0, 0, 0);
			// Children take no tab stop; movement between them goes through the arrow key
			// handlers.
			childItem.TabStop = false;
			return childItem;
		}

		/// <summary>

		/// ã¤ãã³ãé ç®ãé¸æ

		/// </summary>
		/// <param name="index">ãªã¹ãã®æå®ã¤ã³ãããã¹</param>
		private void SelectControlListChildItem(int index)
		{
			conversationEventList.ChangeStateDelbtn(false);

			// ç¾å¨é¸æä¸­ã®é ç®ãé¸æçè§£é¤
			if (0 <= selectedIndex)
			{
				if (eventControlList.Items[selectedIndex] is ControlContainer)
				{
					(eventControlList.Items[selectedIndex] as ControlContainer).IsSelected = false;
				}
			}
			if (0 <= selectedChildIndex && selectedChildIndex < conversationEventList.Items.Count)
			{
				(conversationEventList.Items[selectedChildIndex] as VoiceEventItemChild).IsSelected = false;
			}
			// index must be a valid position in conversationEventList.
			VoiceEventItemChild selectedItem = conversationEventList.Items[index] as VoiceEventItemChild;
			// æå®é ç®ãé¸æ
			if (selectedItem != null)
			{
				selectedItem.IsSelected = true;
				// While a child is selected, selectedIndex holds the nested list's own position in
				// eventControlList.
				selectedIndex = eventControlList.Items.Count - 1;
				selectedChildIndex = index;

				// Collects the EventTypeNo of every child that has one, the selected child
				// included, and passes the list to the editor.
				List<int> presetList = new List<int>();
				foreach (Control control in conversationEventList.Items)
				{
					VoiceEventItemChild item = control as VoiceEventItemChild;
					if (item != null && item.EditData != null)
					{
						if (item.EditData.EventTypeNo != null)
							presetList.Add(item.EditData.EventTypeNo.Value);
					}
				}

				// Builds the editor the same way addPnlEditControl does, with PresetList added.
				editControl = new VoiceEventEdit();
				editControl.EditData = selectedItem.EditData;
				editControl.PresetList = presetList;
				editControl.SaveEvent += new EventHandler(EditControl_SaveEvent);
				if (editControl != null)
				{
					editControl.DataChanged = new EventHandler(pnlEdit_DataChanged);
				}
				pnlEdit.Controls.Cast<Control>().ToList().ForEach(c => c.Dispose());
				pnlEdit.Controls.Clear();
				pnlEdit.Controls.Add(editControl);
				// Deleting is possible only while a child is selected.
				conversationEventList.ChangeStateDelbtn(true);
			}
		}

		/// <summary>

		/// ã¤ãã³ãé ç®ãè¿½å ãã

		/// </summary>
		private void AddChildItem()
		{
			// The child is not added to the stored ConversationList here; that happens when it is
			// first saved.
			VoiceEventItemChild item = CreateChildItem(VoiceEventPanel.EventType.CONVERSATION, new ConversationEvent());
			// Set before AddItem, so Index equals the position the child will take.
			item.EditData.Index = conversationEventList.Items.Count;
			int width = 244;
			int height = 30;
			conversationEventList.Height += 30;
			conversationEventList.AddItem(item, width, height);
		}

		/// <summary>

		/// ã¤ãã³ãé ç®ãåé¤ãã¾ã

		/// </summary>
		private void DeleteChildItem()
		{
			// Removes the selected child and its stored entry, then resets selectedChildIndex to
			// -1.
			VoiceEventItemChild childItem = conversationEventList.Items[selectedChildIndex] as VoiceEventItemChild;
			if (childItem != null)
			{
				// Only a child with EventTypeNo has a matching stored entry to remove.
				if (childItem.EditData.EventTypeNo != null)
				{
					// EventNo is parsed for every stored entry that has one, so a non-numeric EventNo throws
					// here. SingleOrDefault also throws if two entries share the same number.
					ConversationEvent item = DataManager.Instance.EditCharData.Event.ConversationList.Where(x => x.EventNo != null && int.Parse(x.EventNo) == childItem.EditData.EventTypeNo.Value).SingleOrDefault();
					if (item != null)
					{
						if (conversationEventList.Items.Count <= 0)
						{
							DataManager.Instance.EditCharData.Event.ConversationList = new List<ConversationEvent>();
						}
						else
						{
							DataManager.Instance.EditCharData.Event.ConversationList.Remove(item);
						}
					}
				}
				// Shrinks the list by the 30 pixels each child added.
				conversationEventList.Height -= 30;
				childItem.Dispose();
				selectedChildIndex = -1;
				// Marks the panel's data as changed after the deletion.
				OnDataChanged(null);
			}
		}

		/// <summary>

		/// åå®ã»ãã ã®ãã¼ã¿è¨­å®åå¤ãä¿å­ãã

		/// </summary>

		/// <param name="setting">åå®ã¤ãã³ãã¿ããã¨ã®è¨­å®åå¤</param>
		private void SaveEventData(EventSetting setting)
		{
			// Compares EventType by reference against its four static instances and creates the
			// stored event object when it is missing.
			if (setting.EventType == EventType.STARTUP)
			{
				if (DataManager.Instance.EditCharData.Event.Startup == null)
				{
					DataManager.Instance.EditCharData.Event.Startup = new StartupEvent();
				}
				SaveCommonEventData(DataManager.Instance.EditCharData.Event.Startup, setting);
			}
			else if (setting.EventType == EventType.RECOGNIZING)
			{
				if (DataManager.Instance.EditCharData.Event.Recognizing == null)
				{
					DataManager.Instance.EditCharData.Event.Recognizing = new RecognizingEvent();
				}
				SaveCommonEventData(DataManager.Instance.EditCharData.Event.Recognizing, setting);
			}
			else if (setting.EventType == EventType.PROCESSING)
			{
				if (DataManager.Instance.EditCharData.Event.Processing == null)
				{
					DataManager.Instance.EditCharData.Event.Processing = new ProcessingEvent();
				}
				SaveCommonEventData(DataManager.Instance.EditCharData.Event.Processing, setting);
			}
			else if (setting.EventType == EventType.CONVERSATION)
			{
				if (DataManager.Instance.EditCharData.Event.ConversationList == null)
				{
					DataManager.Instance.EditCharData.Event.ConversationList = new List<ConversationEvent>();
				}
				// A child whose index is past the stored list has not been saved yet, so new
				// entries are added until one lands exactly at selectedChildIndex.
				while (DataManager.Instance.EditCharData.Event.ConversationList.Count <= selectedChildIndex)
				{
					DataManager.Instance.EditCharData.Event.ConversationList.Add(new ConversationEvent());
				}
				// Assumes the stored list position matches the child's position in
				// conversationEventList.
				SaveCommonEventData(DataManager.Instance.EditCharData.Event.ConversationList[selectedChildIndex], setting);
			}
		}

		/// <summary>

		/// åå®ãã¤ãã³ãã®ãã¼ã¿è¨­å®åå¤ãä¿å­ãã

		/// </summary>

		/// <param name="commonEvent">åå®ãã¤ãã³ããã¼ã¿</param>

		/// <param name="setting">åå®ã¤ãã³ãã®ãã¼ã¿è¨­å®åå¤</param>
		private void SaveCommonEventData(VoiceCommonEvent commonEvent, VoiceEventPanel.EventSetting setting)
		{
			// A missing list is created and an existing one is emptied, so saving replaces the
			// stored rows rather than merging them.
			if(commonEvent.BaseDataList == null && setting.BaseDataList != null)
			{
				commonEvent.BaseDataList = new List<BaseVoice>();
			}
			else
			{
				commonEvent.BaseDataList.Clear();
			}
			foreach (var data in setting.BaseDataList)
			{
				BaseVoice newData = new BaseVoice();
				newData.fixData = new BaseVoice.FixBaseVoice();
				// Mascot 7 is written as "07" and 12 as "12"; an unset -1 is written as a null id.
				if (data.MascotData >= 0)
				{
					newData.fixData.MascotId = data.MascotData.ToString("00");
				}
				else
				{
					newData.fixData.MascotId = null;
				}
				commonEvent.BaseDataList.Add(newData);
			}

			// For conversation saves EventTypeNo must have a value, because .Value throws on null.
			// For example, 5 is stored as "05".
			if (setting.EventType == EventType.CONVERSATION && commonEvent is ConversationEvent)
			{
				(commonEvent as ConversationEvent).EventNo = setting.EventTypeNo.Value.ToString("00");
			}

			if(commonEvent.ReplaceDataList == null && setting.ReplaceDataList != null)
			{
				commonEvent.ReplaceDataList = new List<ReplaceVoice>();
			}
			else
			{
				commonEvent.ReplaceDataList.Clear();
			}
			foreach (var data in setting.ReplaceDataList)
			{
				ReplaceVoice newData = new ReplaceVoice();
				newData.fixData = new ReplaceVoice.FixRepVoice();
				// Replacement mascots are written even when unset, and -1 formats as "-01".
				newData.fixData.MascotId = data.BaseData.MascotData.ToString("00");
				foreach (var id in data.ConditionList)
				{
					// Condition ids use the same two-digit format, so 3 becomes "03".
					newData.fixData.ConditionIdList.Add(id.ToString("00"));
				}
				commonEvent.ReplaceDataList.Add(newData);
			}
		}

		/// <summary>
		/// Returns true when the caller may change the selection. When there are unsaved edits, Yes
		/// saves them, No discards them by restoring the entry from stored data, and Cancel stops
		/// the change.
		/// </summary>
		public bool IsContinueSelectChange()
		{
			// Reads editControl directly, so it relies on Initialize having created an editor.
			if (editControl.isModified)
			{
				DialogResult result = MachiCharMethod.ShowMessageBox(Message.MSG_EV_MODIFYDATA_SAVE, Message.MSG_TITLE_CONFIRMATION, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				// Cancel keeps both the selection and the unsaved edits.
				if (result == DialogResult.Cancel) return false;
				// æ¢å­ãã¼ã¿ã«æ»ã
				if (result == DialogResult.Yes)
				{
					// ãã¼ã¿ãä¿å­ãã
					return editControl.DataSaveNotify();
				}
				else
				{
					// ä¿å­ãã¦ã¯ãªãã¢
					if (0 <= selectedChildIndex)
					{
						// A child with no EventTypeNo was never saved, so discarding its edits
						// removes it entirely.
						VoiceEventItemChild item = conversationEventList.Items[selectedChildIndex] as VoiceEventItemChild;
						if (item != null && item.EditData.EventTypeNo == null)
						{
							// ã¤ãã³ãåé¤
							DeleteChildItem();
						}
						else
						{
							// æ°è¦å¥å
							(conversationEventList.Items[selectedChildIndex] as VoiceEventItemChild).EditData
								= CreateChildItem(EventType.CONVERSATION, DataManager.Instance.EditCharData.Event.ConversationList[selectedChildIndex]).EditData;
						}
					}
					else
					{
						// Fixed events are identified by comparing the type name with the message
						// labels, then rebuilt from the stored event.
						string typeName = editControl.EditData.EventType.Name;

						if (typeName.Equals(Message.EV_LBL_TYPE_STARTUP))
						{
							((eventControlList.Items[selectedIndex] as ControlContainer).Content as VoiceEventItem).EditData
								= CreateEventItem(VoiceEventPanel.EventType.STARTUP, DataManager.Instance.EditCharData.Event.Startup).EditData;
						}
						else if (typeName.Equals(Message.EV_LBL_TYPE_RECOGNIZING))
						{
							((eventControlList.Items[selectedIndex] as ControlContainer).Content as VoiceEventItem).EditData
								= CreateEventItem(VoiceEventPanel.EventType.RECOGNIZING, DataManager.Instance.EditCharData.Event.Recognizing).EditData;
						}
						else if (typeName.Equals(Message.EV_LBL_TYPE_PROCESSING))
						{
							((eventControlList.Items[selectedIndex] as ControlContainer).Content as VoiceEventItem).EditData
								= CreateEventItem(VoiceEventPanel.EventType.PROCESSING, DataManager.Instance.EditCharData.Event.Processing).EditData;
						}
					}
					// After discarding, the selection change may proceed.
					return true;
				}
			}
			return true;
		}

		/// <summary>
		/// Releases the designer components before the base control disposes itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region ã³ã³ãã¼ãã³âã¶ã¤ããç®¡çãããã³ã¼ã 
		/// <summary>
		/// ãã¶ã¤ã³ ãµãã¼ãã«å¿è¦ãªã¡ã½ããã§ãïS
		/// ãã®ã¡ã½ããã®å å®¹ãã³ã¼ãã¨ã¡ãã£ã¿ã§å¤æ´ãã¾ããªãã§ãã,
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoiceEventPanel));
			this.pnlEvent = new System.Windows.Forms.TableLayoutPanel();
			this.eventControlList = new MachiCharTool.Controls.ControlList();
			this.pnlEdit = new System.Windows.Forms.Panel();
			this.lblComment = new System.Windows.Forms.Label();
			this.pnlEvent.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlEvent
			// 
			resources.ApplyResources(this.pnlEvent, "pnlEvent");
			this.pnlEvent.Controls.Add(this.eventControlList, 0, 1);
			this.pnlEvent.Controls.Add(this.pnlEdit, 1, 0);
			this.pnlEvent.Controls.Add(this.lblComment, 0, 0);
			this.pnlEvent.Name = "pnlEvent";
			// 
			// eventControlList
			// 
			this.eventControlList.BackgroundImage = global::MachiCharTool.Properties.Resources.HeaderBar;
			resources.ApplyResources(this.eventControlList, "eventControlList");
			this.eventControlList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.eventControlList.Conner = new System.Windows.Forms.Padding(0);
			this.eventControlList.IsEnableNextViewButton = true;
			this.eventControlList.IsEnablePrevViewButton = true;
			this.eventControlList.IsVisibleAddButton = false;
			this.eventControlList.IsVisibleDelButton = false;
			this.eventControlList.IsVisibleNextViewButton = false;
			this.eventControlList.IsVisiblePrevViewButton = false;
			this.eventControlList.Name = "eventControlList";
			// 
			// pnlEdit
			// 
			resources.ApplyResources(this.pnlEdit, "pnlEdit");
			this.pnlEdit.Name = "pnlEdit";
			this.pnlEvent.SetRowSpan(this.pnlEdit, 2);
			// 
			// lblComment
			// 
			resources.ApplyResources(this.lblComment, "lblComment");
			this.lblComment.Name = "lblComment";
			// 
			// VoiceEventPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.pnlEvent);
			this.Name = "VoiceEventPanel";
			resources.ApplyResources(this, "$this");
			this.pnlEvent.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region çé¨é¨åã®ãªãã¸ã§ã¯ã

		/// <summary>
		/// ã¤ãã³ãçé¡
		/// </summary>
		public class EventType
		{
			/// <summary>
			/// A closed set of four instances built through the private constructor. Index is the
			/// entry's position in eventControlList, and instances are compared by reference.
			/// </summary>
			private int index;

			/// <summary>

			/// çé¡åãåå¾ãã¾ã

			/// </summary>
			public String Name { get { return name; } }

			/// <summary>

			/// é çªã®ã¤ã³ããã¯ã¹ãåå¾ãã¾ã

			/// </summary>
			public int Index { get { return index; } }

			/// <summary>

			/// çé¡

			/// </summary>
			private String name = String.Empty;

			/// <summary>

			/// ã³ã³ã¹ãã©ã¯ã¿

			/// </summary>
			private EventType(int index, String name)
			{
				this.index = index;
				this.name = name;
			}

			/// <summary>

			/// èµ·åä¼è©±æ

			/// </summary>
			public static readonly EventType STARTUP = new EventType(0, Message.EV_LBL_TYPE_STARTUP);

			/// <summary>

			/// èªèãã¹ã¿ã¼ãæ

			/// </summary>
			public static readonly EventType RECOGNIZING = new EventType(1, Message.EV_LBL_TYPE_RECOGNIZING);

			/// <summary>

			/// èªèçµäºæ

			/// </summary>
			public static readonly EventType PROCESSING = new EventType(2, Message.EV_LBL_TYPE_PROCESSING);

			/// <summary>

			/// ä¼è©±æ

			/// </summary>
			public static readonly EventType CONVERSATION = new EventType(3, Message.EV_LBL_TYPE_CONVERSATION);
		}

		/// <summary>
		/// One base voice row. MascotData is -1 while unset, and only values of 0 or above count as
		/// input or are written as ids.
		/// </summary>
		public class BaseData
		{
			public int MascotData { get; set; }
			public BaseData()
			{
				MascotData = -1;
			}
			/// <summary>
			/// Returns a new BaseData with the same MascotData.
			/// </summary>
			public BaseData Copy()
			{
				return new BaseData()
				{
					MascotData = this.MascotData
				};
			}
		}

		/// <summary>
		/// A replacement row: a mascot plus the condition ids it depends on. Both start empty, with
		/// the mascot unset.
		/// </summary>
		public class ReplaceData
		{
			public BaseData BaseData { get; set; }
			public List<int> ConditionList { get; set; }
			public ReplaceData()
			{
				BaseData = new BaseData();
				ConditionList = new List<int>();
			}
			/// <summary>
			/// The copy gets its own condition list but shares the same BaseData instance with the
			/// original.
			/// </summary>
			public ReplaceData Copy()
			{
				return new ReplaceData()
				{
					BaseData = this.BaseData,
					ConditionList = (from x in this.ConditionList select x).ToList()
				};
			}
		}

		/// <summary>

		/// ã¤ãã³ãé ç®ãã¼ã¿è¨­å® 

		/// </summary>
		public class EventSetting
		{
			/// <summary>

			/// é çªã®ç®¡ççªå·

			/// </summary>
			public int Index { get; set; }

			/// <summary>

			/// ã¤ãã³ãã¿ã¤ã

			/// </summary>
			public EventType EventType { get; set; }

			/// <summary>

			/// å¨ä½ä¼è©±ã®ãã¼ã¿ç¢ºç

			/// </summary>
			public List<BaseData> BaseDataList { get; set; }

			/// <summary>

			/// ç½®æä¼è©±ã®ãã¼ã¿ç¢ºç

			/// </summary>
			public List<ReplaceData> ReplaceDataList { get; set; }

			/// <summary>
			/// Conversation event number parsed from EventNo. It is null for a child that was never
			/// saved and for fixed events.
			/// </summary>
			public int? EventTypeNo { get; set; }

			/// <summary>

			/// ã³ã³ã¹ãã©ã¯ã¿

			/// </summary>

			/// <param name="type">ã¤ãã³ãã¿ã¤ã</param>
			public EventSetting(EventType type)
			{
				// Starts with empty row lists and no event number; CreateChildItem and the save
				// code fill them in.
				this.EventType = type;
				BaseDataList = new List<BaseData>();
				ReplaceDataList = new List<ReplaceData>();
				EventTypeNo = null;
			}

			/// <summary>
			/// Copies each row through its own Copy, so the row lists are new but the EventType
			/// instance is shared.
			/// </summary>
			public EventSetting Copy()
			{
				return new EventSetting(this.EventType)
				{
					Index = this.Index,
					BaseDataList = (from x in this.BaseDataList select x.Copy()).ToList(),
					ReplaceDataList = (from x in this.ReplaceDataList select x.Copy()).ToList(),
					EventTypeNo = this.EventTypeNo
				};
			}
		}
		#endregion

	}

}
