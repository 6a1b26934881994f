// Stand-in for the HS_MRU recent-files component (no registry serves it): the list of recent
// files is kept in the registry under the key it is given and shown as items of the menu it is
// given; picking an item calls the client back with that file.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;

namespace HS_MRU
{
	public interface IMRUClient
	{
		void OpenMRUFile(string fileName);
	}

	public class MRUManager
	{
		private const int maxFiles = 10;
		private IMRUClient client;
		private MenuItem menu;
		private string key;
		private List<string> files = new List<string>();

		public void Initialize(IMRUClient owner, MenuItem mruItem, string registryPath)
		{
			client = owner;
			menu = mruItem;
			key = registryPath + "\\MRU";
			using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(key))
				for (int i = 1; rk != null && i <= maxFiles; i++)
				{
					string f = rk.GetValue("File" + i) as string;
					if (!string.IsNullOrEmpty(f))
						files.Add(f);
				}
			ShowFiles();
		}

		// The file goes to the top of the list; a file already listed moves there.
		public void Add(string file)
		{
			files.RemoveAll(f => string.Equals(f, file, StringComparison.OrdinalIgnoreCase));
			files.Insert(0, file);
			if (files.Count > maxFiles)
				files.RemoveRange(maxFiles, files.Count - maxFiles);
			using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(key))
				for (int i = 1; i <= maxFiles; i++)
				{
					if (i <= files.Count)
						rk.SetValue("File" + i, files[i - 1]);
					else
						rk.DeleteValue("File" + i, false);
				}
			ShowFiles();
		}

		private void ShowFiles()
		{
			menu.MenuItems.Clear();
			for (int i = 0; i < files.Count; i++)
				menu.MenuItems.Add(new MenuItem((i + 1) + " " + files[i], OnClick));
			menu.Enabled = files.Count > 0;
		}

		private void OnClick(object sender, EventArgs e)
		{
			client.OpenMRUFile(files[((MenuItem)sender).Index]);
		}
	}
}
