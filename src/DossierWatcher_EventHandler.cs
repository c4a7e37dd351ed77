/*
 * Handler signature that passes file-system change details about the dossier file.
 */
using System;

namespace WOTStatistics.Core {
    public delegate void DossierWatcher_Changed(Object sender, System.IO.FileSystemEventArgs e);
}
