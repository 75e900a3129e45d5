using System;
using System.Runtime.InteropServices;

using System.Windows.Forms;

// Note MultiTermIX.dll is a COM component that was built by importing the TLB associated with MultiTerm v9 (the version of MT associated with SDL Trados 2011)
//
// Trados 2011 & MultiTerm v9 (and probably all later versions) are 64bit (only) installers
// Any .NET COM components built by importing MultiTerm TLB socan ONLY be registered with regasm64.exe (not case in Windows 7 if Trados 2011 & multiterm installed via Windows 7 which (like other 64 bit Windows OSs defaults to running regasm.exe )  (and isn’t able to find TLB only COM libraries without an associated GAC registered C# assembly).
// In addition, ALL .NET COM components which use the multiterm COM calls must be registered x64 using (e.g.) regasm64.exe, and in addition any executable using the COM component must be selected as the target CPU of Any CPU as a 32 bit application (for example x86 specified significantly earlier in the build process) will not work
// This program simply tries to initialise Multiterm and use the Local repo to open example termbases, add an existing one and create a new one

namespace testmultitermitf
{
    public partial class fName : Form
    {
        public fName()
        {
            InitializeComponent();
        }

        private void AppendLog(string msg)
        {
            eLog.AppendText(msg + "\r\n");
        }

        /// <summary>
        /// Both a null lookup and a thrown error are logged here and never propagate, so one
        /// missing termbase does not stop the later probes.
        /// </summary>
        private void tryOpen(MultiTermIX.TermbaseRepository localRepo,string name)
        {
            try
            {
                MultiTermIX.Termbase termbase = localRepo.Termbases[name];
                if (termbase == null)
                {
                    AppendLog("Error exporting to SDLTB (Termbase does not exist)");
                    return;
                }
                AppendLog("Name:"+termbase.Name + " " + termbase.Definition);
            }
            catch (Exception e)
            {
                AppendLog("Failed to open termbase "+name+" "+e.Message);
            }
        }

        private void exportSDLTB()
        {
            try
            {
                AppendLog("Creating object");
                // An unregistered class usually surfaces as an exception from CreateInstance, not
                // as null, so that case ends in the outer catch.
                MultiTermIX.Application app = (MultiTermIX.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("6277347C-4CFB-45D6-AE37-C8666510CDDC")));
                if (app == null)
                {
                    AppendLog("Multiterm 2009 does not appear to be installed on this PC - Cannot export to SDLTB");
                    return;
                }
                // Get the local multiterm repository object
                MultiTermIX.TermbaseRepository localRepo = app.LocalRepository;
                if (localRepo == null)
                {
                    AppendLog("Error exporting to SDLTB: Cannot create local multiterm repository - Is Multiterm 2009 desktop installed on this PC");
                    return;
                }

                // The local repository is connected with an empty user name and password.
                // IsConnected is logged because the code carries on even if the connect fails.
                localRepo.Connect("", "");
                AppendLog("Connection status to local repository:"+localRepo.IsConnected);
                MultiTermIX.Termbases termbases = localRepo.Termbases;
                if (termbases == null)
                {
                    AppendLog("Error exporting to SDLTB (Termbases)- Is Multiterm 2009 desktop installed on this PC");
                    return;
                }

                tryOpen(localRepo,"test_JA");
                tryOpen(localRepo,"test_NL");

                tryOpen(localRepo, "t1");
                tryOpen(localRepo, "test.xdt");
                tryOpen(localRepo, "fvTermbase.sdltb");

                
                AppendLog("There are " + termbases.Count + " termbases in the local repo.");
                foreach (MultiTermIX.Termbase termbase in termbases)
                {
                    AppendLog("Name:" + termbase.Name + " " + termbase.Definition);
                }

                //test how to add an existing Termbase via automation
                try
                {
                    // The add and create tests each have their own handler, so a failed add is
                    // logged and the create step still runs.
                    termbases.Add(@"e:\t3.sdltb", "t3", "t3");
                    MultiTermIX.Termbase newTermbase = termbases["t3"];
                    if (newTermbase == null)
                    {
                        MessageBox.Show("Error exporting to SDLTB (New Termbase)- Is Multiterm 2009 desktop installed on this PC");
                        // Returning here skips the create test below.
                        return;
                    }
                }
                catch (COMException comex)
                {
                    // ErrorCode holds the HRESULT. This catch must stay ahead of the general one,
                    // which would otherwise catch everything.
                    AppendLog("Failed to Add new termbase " + comex.Message + " code:" + comex.ErrorCode);
                }
                catch (Exception e)
                {
                    AppendLog("Failed to Add new termbase " + e.Message);
                }

                //test how to create a Termbase via automation
                try
                {
                    // This reuses a name probed earlier, so an existing termbase of that name may
                    // make this step fail into the catch below.
                    MultiTermIX.Termbase newTermbase = termbases.New("test_JA", "test_JA", @"e:\testfv.xdt", @"e:\");
                    if (newTermbase == null)
                    {
                        MessageBox.Show("Error exporting to SDLTB (New Termbase)- Is Multiterm 2009 desktop installed on this PC");
                        return;
                    }
                }
                catch (Exception e)
                {
                    AppendLog("Failed to create new termbase " + e.Message);
                }
            }
            catch (Exception e)
            {
                AppendLog("Failed to connect to Multiterm " + e.Message);
            }

        }

        /// <summary>
        /// This runs synchronously on the UI thread, so the form stays unresponsive during the COM
        /// calls, and every click repeats the whole sequence, including the add and create steps.
        /// </summary>
        private void btConnect_Click(object sender, EventArgs e)
        {
            exportSDLTB();
        }
    }
}
