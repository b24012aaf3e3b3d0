// Stand-in for XNA's Microsoft.Xna.Framework.Storage, which MonoGame DesktopGL does not hold.
// Only the members that the game calls. A container is a folder on disk under the user's local
// application data folder, WindowsGame1/<container name>.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Microsoft.Xna.Framework.Storage
{
    public sealed class StorageDevice
    {
        // There is one device on a PC, so the selector picks it without asking.
        public static IAsyncResult BeginShowSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            return Begin(s => new StorageDevice(), callback, state);
        }

        public static StorageDevice EndShowSelector(IAsyncResult result)
        {
            return ((Task<StorageDevice>)result).Result;
        }

        public IAsyncResult BeginOpenContainer(string displayName, AsyncCallback callback, object state)
        {
            return Begin(s => new StorageContainer(displayName), callback, state);
        }

        public StorageContainer EndOpenContainer(IAsyncResult result)
        {
            return ((Task<StorageContainer>)result).Result;
        }

        // A Task is the IAsyncResult, so its AsyncWaitHandle is signalled when the work is done.
        private static Task<T> Begin<T>(Func<object, T> work, AsyncCallback callback, object state)
        {
            Task<T> task = Task.Factory.StartNew(work, state);
            if (callback != null)
            {
                task.ContinueWith(t => callback(t));
            }
            return task;
        }
    }

    public sealed class StorageContainer : IDisposable
    {
        private string folder;

        internal StorageContainer(string displayName)
        {
            this.folder = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData,
                    Environment.SpecialFolderOption.Create),
                "WindowsGame1", displayName);
            Directory.CreateDirectory(this.folder);
        }

        public bool FileExists(string file)
        {
            return File.Exists(Path.Combine(this.folder, file));
        }

        public void DeleteFile(string file)
        {
            File.Delete(Path.Combine(this.folder, file));
        }

        public Stream CreateFile(string file)
        {
            return File.Create(Path.Combine(this.folder, file));
        }

        public Stream OpenFile(string file, FileMode fileMode)
        {
            return File.Open(Path.Combine(this.folder, file), fileMode);
        }

        public void Dispose()
        {
        }
    }
}
