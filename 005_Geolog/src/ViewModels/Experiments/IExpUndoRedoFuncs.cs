/*
 * Deletes, edits or restores an experiment from undo info; edit and restore report success as a
 * bool.
 */
namespace Geolog.ViewModels.Experiments
{
    public interface IExpUndoRedoFuncs
    {
        void DeleteExp();

        bool EditExp(ExpUndoProps undoInfo);

        bool RestoreExp(ExpUndoProps undoInfo);
    }
}
