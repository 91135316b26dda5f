/*
 * Runs as the launcher activity. It shows the splash layout, sets up the dialog helper, and on
 * first start copies the bundled livehtsmeta.db asset into the app's personal folder, alerting the
 * user if the copy throws. The MvvmCross base class carries on with app startup. The copy is
 * started without being awaited, so OnCreate returns while it is still running.
 */
using System;
using Android.App;
using System.Threading.Tasks;
using System.IO;
using Environment = System.Environment;
using Android.Content;
using MvvmCross.Droid.Views;
using Android.Content.PM;
using Acr.UserDialogs;

namespace LiveHTS.Droid
{
    /// <summary>
    /// NoHistory drops the splash from the back stack once it is left, so Back never returns to it.
    /// </summary>
    [Activity(MainLauncher = true, Icon = "@mipmap/icon", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashScreen : MvxSplashScreenActivity
    {
        public SplashScreen()
            : base(Resource.Layout.SplashScreen)
        {
        }

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);

            // Must run before any UserDialogs.Instance call, including the failure alert in the
            // copy below.
            UserDialogs.Init(this);

            CopyDatabaseAsync(this);
        }

        async Task CopyDatabaseAsync(Activity activity) 
        {
            var dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "livehtsmeta.db");

            // The copy runs only when the file is absent, so later starts never overwrite the
            // local database. It is written beside it and moved in place once whole, so a failed
            // copy leaves no database behind and the next start copies again.
            if (!File.Exists(dbPath)) 
            {
                try
                {
                    using (Stream dbAssetStream = activity.Assets.Open("livehtsmeta.db")) 
                    {
                        // FileMode.Create truncates a .tmp file left over from an earlier failed
                        // copy.
                        using (FileStream dbFileStream = new FileStream(dbPath + ".tmp", FileMode.Create)) 
                        {
                            // Reads 1 KB at a time and writes only the count actually read; a read
                            // returning 0 ends the loop.
                            byte[] buffer = new byte[1024];
                            int bytesReturned;

                            while((bytesReturned = await dbAssetStream.ReadAsync(buffer, 0, buffer.Length)) > 0) 
                            {
                                    await dbFileStream.WriteAsync(buffer, 0, bytesReturned);
                            }

                            dbFileStream.Flush();
                            dbFileStream.Close();
                            dbAssetStream.Close();
                        }
                    }
                    File.Move(dbPath + ".tmp", dbPath);
                }
                catch (Exception e)
                {
                    UserDialogs.Instance.Alert($"The database could not be copied: {e.Message}");
                }
            }
        }   
    }
}
