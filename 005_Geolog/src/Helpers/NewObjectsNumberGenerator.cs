using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CommonModel;
using Geolog.ViewModels.Helpers.WarningsChecking;

namespace Geolog.Helpers
{
    /// <summary>
    /// Generates names for new objects by continuing the highest trailing number among existing
    /// names.
    /// </summary>
    public static class NewObjectsNumberGenerator
    {
        /// <summary>
        /// Matches the last run of digits in a name, the one with no digit after it.
        /// </summary>
        private static readonly Regex LastNumberInNameRegex = new Regex(@"(\d+)(?!.*\d)", RegexOptions.Compiled);

        /// <summary>
        /// Создание нового имени для объекта.
        /// 
        /// Вроде бы как работает правильно. Но если честно, точно не уверен. Мне кажется, что здесь будут возникать проблемы,
        /// когда у объектов одних типов будут рельные имена. И в этой ситуации трудно предугадать что возникнет.
        /// </summary>
        public static string GenerateNewName(IEnumerable<INamedObject> collection)
        {
            int maxNumber = 0;
            INamedObject mask = null;
            // Items with blank names and items HoleTypeIdetify reports as imaginary are ignored.
            foreach (var item in from item in collection where !string.IsNullOrWhiteSpace(item.Name) where !HoleTypeIdetify.IsImagineType(item) select item)
            {
                Match match = LastNumberInNameRegex.Match(item.Name);
                if (!match.Success) continue;
                int itemNumber;
                // Digits that overflow int make the whole generation return null.
                if (!int.TryParse(match.Value, out itemNumber)) return null;
                // The comparison uses >=, so among equal numbers the last item becomes the
                // template.
                if (itemNumber >= maxNumber)
                {
                    maxNumber = itemNumber;
                    mask = item;
                }
            }
            var resultnNumber = (maxNumber + 1).ToString("D");
            // The template's last number is replaced. For example, with names "Скв-3" and "Скв-7",
            // the result is "Скв-8". With no numbered names, the result is plain "1".
            return mask != null && maxNumber !=0 ? LastNumberInNameRegex.Replace(mask.Name, resultnNumber) : resultnNumber;
        }
    }
}
