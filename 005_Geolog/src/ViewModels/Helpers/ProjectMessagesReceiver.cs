/*
 * Answers the data layer's project-exchange prompts with message boxes: one yes/no question whose
 * answer is returned, and two warnings about a missing server project or missing linked server
 * project.
 */
using Dal;
using Geolog.Helpers;
using Geolog.Properties;

namespace Geolog.ViewModels.Helpers
{
    internal sealed class ProjectMessagesReceiver : IProjectMessagesReceiver
    {
        public bool AddNewLocalProjectToServer()
        {
            return MsgSender.Question(Resources.ProjectOnServerNotExistsCreate, null);
        }

        public void ProjectDoesntExistOnServer()
        {
            MsgSender.Warning(Resources.ProjectOnServerNotExists, null);
        }

        public void LinkedProjectDoesntExistOnServer()
        {
            MsgSender.Warning(Resources.LinkedProjectOnServerNotExists, null);
        }
    }
}
