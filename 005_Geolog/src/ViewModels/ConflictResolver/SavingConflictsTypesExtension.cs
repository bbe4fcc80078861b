/*
 * Maps a saving-conflict kind to its localized message text from the application resources. Both
 * deletion kinds share one message, and each remaining listed kind has its own message.
 */
using Dal.SavingConflicts;
using Geolog.Properties;

namespace Geolog.ViewModels.ConflictResolver
{
    static class SavingConflictsTypesExtension
    {
        public static string Message(this SavingConflictsTypes savingConflictsTypes)
        {
            switch (savingConflictsTypes)
            {
                case SavingConflictsTypes.ObjectIsDeleted:
                case SavingConflictsTypes.DependentObjectIsDeleted:
                    return Resources.SavingConflictsMessage_ObjectIsDeleted;
                case SavingConflictsTypes.NewDependentObjectExists:
                    return Resources.SavingConflictsMessage_NewExperimentExists;
                case SavingConflictsTypes.ParentObjectNotExists:
                    return Resources.SavingConflictsMessage_ExperimentProbeNotExists;
                // Any kind not listed yields null, so callers must cope with having no message.
                default:
                    return null;
            }
        }
    }
}
