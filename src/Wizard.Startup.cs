using System.Configuration;
using Microsoft.Identity.Client;

namespace QuadeRio
{
    public partial class Wizard
    {
        // Decodes the install registry key name: each byte is shifted up by the key.
        private byte[] GetBytes(byte[] data, int key)
        {
            byte[] result = new byte[data.Length];
            for (int i = 0; i < data.Length; i++)
                result[i] = (byte)(data[i] + key);
            return result;
        }

        // The Microsoft sign-in client that the Office 365 / Exchange code takes its tokens from.
        private void CreateSignInClient()
        {
            try
            {
                clientApplication = PublicClientApplicationBuilder.Create(ConfigurationManager.AppSettings["ClientId"])
                    .WithAuthority(AzureCloudInstance.AzurePublic, AadAuthorityAudience.AzureAdAndPersonalMicrosoftAccount)
                    .WithRedirectUri(ConfigurationManager.AppSettings["RedirectUri"])
                    .Build();
            }
            catch { }
        }

        // Forgets the source that was scanned before the source changed.
        private void ResetFolders()
        {
            folderInfos.Clear();
            folderNames.Clear();
            processedNodes.Clear();
            srcMboxFiles.Clear();
            srcFoldersList.Clear();
            strSourceDirectory = string.Empty;
            selectedFileNames = null;
            ListSelectedPath = null;
            ListSelectedTags = null;
        }
    }
}
