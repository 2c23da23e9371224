/*
 * Declares a proxy for one browser tied to a managed account. It creates and closes the browser
 * and runs action commands, either as a built command or from a type and a parameter list. It also
 * refreshes state and checks command answers.
 */
using System;
using System.Collections.Generic;

namespace shared
{
    public interface IBrowserProxy
    {
        PaySysManagedAccount Account { get; set; }
        BrowserInfo Info { get; set; }
        DateTime LastOnline { get; set; }

        templates.Result<BrowserInfo> Close();
        templates.Result<BrowserInfo> Create();
        void Dispose();
        templates.Result<BrowserActionCommand> Exec(BrowserActionCommand command);
        BrowserActionCommand Exec(BrowserActionTypes type, List<string> parameters);
        BrowserStates RefreshState();
        bool CheckAnswer(BrowserActionCommand answer, PaySysManagedAccount account, bool setErrorBrowser = true);
    }
}
