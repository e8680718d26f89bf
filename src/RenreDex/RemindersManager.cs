using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RenreDex
{
	/// <summary>
	/// Shows the stored reminder notes one at a time. Closing each note advances to the next.
	/// </summary>
	internal class RemindersManager
	{
		private SettingsManager m_objSettingsManager = new SettingsManager();

		private List<string> m_lstReminderFiles = new List<string>();
		private int m_iCurrReminderIndex = 0;
		private ObroNia m_frmParent;

		public bool InMiddleOfReminders
		{
			get {return m_iCurrReminderIndex < m_lstReminderFiles.Count;}
		}

		public RemindersManager(ObroNia frmParent)
		{
			m_frmParent = frmParent;
		}

		public  void AddReminderNote(string strFile)
		{
			m_objSettingsManager.AddReminderNote(strFile);
		}

		public void RemoveReminderNote(string strFile)
		{
			m_objSettingsManager.RemoveReminderNote(strFile);
		}

		public void ShowReminders()
		{
			m_iCurrReminderIndex = 0;
			m_lstReminderFiles.Clear();
			// Works from a snapshot, so reminders removed during the run do not change this run's
			// order.
			m_lstReminderFiles.AddRange(m_objSettingsManager.RemindersNotes);
			
			if(m_lstReminderFiles.Count == 0) return;
			ShowReminder(m_iCurrReminderIndex);
		}

		public void ShowReminder(int iIndex)
		{
			try
			{
				string strFile = m_lstReminderFiles[iIndex];
				SpooNote note = new SpooNote(strFile);
				note.NoteClosedEvent += new SpooNote.NoteClosed(s_NoteClosedEvent);
				note.RemoveReminderEvent += new SpooNote.RemoveReminder(s_RemoveReminderEvent);
				note.OpenItemEvent += new SpooNote.OpenItem(s_OpenItemEvent);
				note.RaiseForm();
			}
			catch(Exception)
			{
				// A note that cannot be shown is skipped, and the run goes on with the next one.
				s_NoteClosedEvent();
			}
		}
		
		public void s_NoteClosedEvent()
		{
			// Runs from each note's NoteClosedEvent, and for a note that cannot be shown. Past the
			// last file the run simply ends.
			m_iCurrReminderIndex++;
			if(m_iCurrReminderIndex < m_lstReminderFiles.Count)
				ShowReminder(m_iCurrReminderIndex);
		}
		
		public void s_RemoveReminderEvent(string strFileName)
		{
			RemoveReminderNote(strFileName);
		}

		public void s_OpenItemEvent(string strFileName)
		{
			m_frmParent.LoadImage(strFileName);
		}
	}
}
