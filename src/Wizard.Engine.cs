using System;
using Aspose.Email.Storage.Pst;

namespace QuadeRio
{
    // The conversion and migration engine: written by the jobs that run through it (scan, login, convert, upload, migrate).
    public partial class Wizard
    {
        private void FillTreeNew()
        {
            throw new NotImplementedException();
        }

        private void ReadFolderStructure(int type, object source, FolderInfo pstRoot, string sourcePath, string targetPath, string folderName, object client, object imap, object filter)
        {
            throw new NotImplementedException();
        }

        private void ReadFolderStructureNew(int fileIndex, int type, object source, string destinationPath, string sourcePath, string folderName, Aspose.Email.Clients.Imap.ImapClient imapClient, Chilkat.Imap chilkatImapClient, object filter, string mboxFile)
        {
            throw new NotImplementedException();
        }

        private void Office365Option()
        {
            throw new NotImplementedException();
        }

        private void Office365WorkerProc()
        {
            throw new NotImplementedException();
        }

        private void ExchangeWorkerProc()
        {
            throw new NotImplementedException();
        }

        private void StartImapWorker()
        {
            throw new NotImplementedException();
        }

        private void processImportGmailOption()
        {
            throw new NotImplementedException();
        }

        private void OSMMigrationProcess()
        {
            throw new NotImplementedException();
        }

        private void Application_RunMigration(int step)
        {
            throw new NotImplementedException();
        }

        private void RunJob1()
        {
            throw new NotImplementedException();
        }

        private void RunJob2()
        {
            throw new NotImplementedException();
        }

        private void RunJob4()
        {
            throw new NotImplementedException();
        }

        private void RunJob5()
        {
            throw new NotImplementedException();
        }

        private void RunJob6()
        {
            throw new NotImplementedException();
        }

        private void RunJob8()
        {
            throw new NotImplementedException();
        }

        private void RunJob9()
        {
            throw new NotImplementedException();
        }

        private void RunJob10()
        {
            throw new NotImplementedException();
        }

        private void RunJob12()
        {
            throw new NotImplementedException();
        }

        private void RunJob13()
        {
            throw new NotImplementedException();
        }

        private void RunJob14()
        {
            throw new NotImplementedException();
        }

        private void RunJob15()
        {
            throw new NotImplementedException();
        }

        private void RunJob16()
        {
            throw new NotImplementedException();
        }

        private void RunJob17()
        {
            throw new NotImplementedException();
        }

        private void RunJob22()
        {
            throw new NotImplementedException();
        }

        private void RunJob23()
        {
            throw new NotImplementedException();
        }

        private void RunJob24()
        {
            throw new NotImplementedException();
        }

        private void RunJob33()
        {
            throw new NotImplementedException();
        }
    }
}
