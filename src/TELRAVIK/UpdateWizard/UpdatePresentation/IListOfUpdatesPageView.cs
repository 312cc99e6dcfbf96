/*
 * Contract for the list page: it is filled one update at a time with an installed flag, can attach
 * warnings to an update, and reports back which updates are checked.
 */
using System;
using System.Collections.Generic;
using StructureMap;
using TELRAVIK.UpdateWizard.Common;

namespace TELRAVIK.UpdateWizard.UpdatePresentation
{
    /// <summary>
    /// The list of updates, in sections by criticality and entitlement.
    /// </summary>
    [PluginFamily("Default")]
    public interface IListOfUpdatesPageView : IPageView
    {
        void Clear();

        void AddUpdate(UpdateBase update, bool isNationalInstrumentsUpdate, bool isInstalled);

        void AddSspExpiredWarningToUpdate(UpdateBase update, DateTime supportEndDate);

        void AddSspNotFoundWarningToUpdate(UpdateBase update);

        /// <summary>
        /// The caller's way to learn the user's selection, which SelectAll and SelectNone set in
        /// bulk.
        /// </summary>
        IEnumerable<UpdateBase> GetCheckedUpdates();

        bool DisplayWarningMessages(IEnumerable<WarningMessage> warningMessages);

        void SelectAll();

        void SelectNone();

        void SaveUpdateList(IEnumerable<UpdateBase> updates);
    }
}
