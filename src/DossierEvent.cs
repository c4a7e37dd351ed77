/*
 * Handler signature for notices that the current dossier file has changed.
 */
using System;

namespace WOTStatistics.Core {
    public delegate void DossierManager_CurrentFileChanged(object sender, EventArgs e);
}
