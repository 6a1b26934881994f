/*
 * Hosts a docked WebBrowser that shows local HTML help pages from the help\html folder under the
 * current working directory. Each public method turns a tree node, a folder name or a URL fragment
 * into the path of a folder's index.html. It then builds a Uri from that path and navigates only
 * when the browser is not already showing that address. Any exception is caught and reported as a
 * false return instead of being thrown.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace CalroRen.ElbeTra
{
    public partial class HtmlHelpDisplayBrowser : UserControl
    {
        /// <summary>
        /// Last path chosen by the TreeNode overload; only that overload reads or writes it, so a
        /// repeated selection of the same node skips building a Uri.
        /// </summary>
        string currentHelpUri = "";

        public HtmlHelpDisplayBrowser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gives callers the inner browser so they can handle its events or drive it directly.
        /// </summary>
        public WebBrowser Browser
        {
            get { return helpHtmlBrowser; }
        }

        /// <summary>
        /// This is how we tell the help screen what to open when a category is selected
        /// </summary>
        /// <param name="nodePath"></param>
        public Boolean SetHelpDisplay(TreeNode nodePath = null)
        {
            try
            {
                // Root help page, kept as the fallback when the node has no help folder of its
                // own.
                string helpIndexFilepath = string.Format("{0}\\help\\html\\index.html", Directory.GetCurrentDirectory());

                // With a null node nothing is loaded, yet the method still returns true.
                if (nodePath != null)
                {
                    //NodePath uses "&&&&&" as its delimiter, which is then swapped for \\.
                    string nodeName = Util.NodeUtils.BuildNodePathName(nodePath, "&&&&&", ".");
                    // If the built path is A&&&&&B, this yields A\B, a nested folder under
                    // help\html.
                    nodeName = nodeName.Replace("&&&&&", "\\");

                    string helpDirectory = string.Format("{0}\\help\\html", Directory.GetCurrentDirectory());
                    Boolean helpDirExists = Directory.Exists(string.Format("{0}\\{1}", helpDirectory, nodeName));
                    Boolean helpFileExists = File.Exists(string.Format("{0}\\{1}\\index.html", helpDirectory, nodeName));

                    // Both the folder and its index.html must exist; otherwise the root index
                    // stays selected.
                    if (helpDirExists & helpFileExists)
                    {
                        helpIndexFilepath = string.Format("{0}\\{1}\\index.html", helpDirectory, nodeName);
                    }

                    if (helpIndexFilepath != currentHelpUri)
                    {
                        Uri testHelpUri = new Uri(helpIndexFilepath);

                        // Comparing the string forms keeps an already shown page from reloading;
                        // this overload sets Url, while the other two call Navigate.
                        if (helpHtmlBrowser.Url == null || helpHtmlBrowser.Url.ToString() != testHelpUri.ToString())
                        {
                            helpHtmlBrowser.Url = testHelpUri;
                        }
                        currentHelpUri = helpIndexFilepath;
                    }
                }
            }
            catch (Exception)
            {
                // A failure, such as a path the Uri constructor rejects, is reported as false.
                return (false);
            }

            return (true);
        }

        public Boolean SetHelpDisplay(string nodeName)
        {
            try
            {
                string helpIndexFilepath = string.Format("{0}\\help\\html\\index.html", Directory.GetCurrentDirectory());
                string helpDirectory = string.Format("{0}\\help\\html", Directory.GetCurrentDirectory());
                // Same rule as the TreeNode overload: if the folder or its index.html is missing,
                // the root index is used.
                Boolean helpDirExists = Directory.Exists(string.Format("{0}\\{1}", helpDirectory, nodeName));
                Boolean helpFileExists = File.Exists(string.Format("{0}\\{1}\\index.html", helpDirectory, nodeName));

                if (helpDirExists & helpFileExists)
                {
                    helpIndexFilepath = string.Format("{0}\\{1}\\index.html", helpDirectory, nodeName);
                }

                Uri testHelpUri = new Uri(helpIndexFilepath);

                if (helpHtmlBrowser.Url == null || helpHtmlBrowser.Url.ToString() != testHelpUri.ToString())
                {
                    // Passing false keeps the page in this control rather than opening a new
                    // window.
                    helpHtmlBrowser.Navigate(testHelpUri, false);
                }
            }
            catch (Exception)
            {
                return (false);
            }

            return (true);
        }

        public Boolean SetHelpDisplayUrl(string helpURL)
        {
            try
            {                
                string helpIndexFilepath = string.Empty;
                string helpDirectory = string.Format("{0}\\help\\html", Directory.GetCurrentDirectory());
               
                // Unlike SetHelpDisplay, this method checks for no folder or file and has no
                // fallback, so the built path is used as it is.
                helpIndexFilepath = string.Format("{0}\\{1}\\index.html", helpDirectory, helpURL);
               
                Uri testHelpUri = new Uri(helpIndexFilepath);

                if (helpHtmlBrowser.Url == null || helpHtmlBrowser.Url.ToString() != testHelpUri.ToString())
                {
                    helpHtmlBrowser.Navigate(testHelpUri, false);
                }
            }
            catch (Exception)
            {
                return (false);
            }

            return (true);
        }
    }
}
