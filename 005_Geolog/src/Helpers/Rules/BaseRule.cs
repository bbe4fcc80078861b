/*
 * Base for validation rules. Each rule carries the trimmed name of the property it checks and the
 * message for a failure, and subclasses supply ValidateRule. Two rules are equal when they share
 * runtime type, name and message.
 */
using System.Windows.Controls;

namespace Geolog.Helpers.Rules
{
    public abstract class BaseRule
    {
        #region Свойства

        public string PropertyName
        {
            get
            {
                return this._propertyName;
            }
        }

        /// <summary>
        /// Имя свойства вызвавшего/ запустившего правило валидации
        /// </summary>
        private readonly string _propertyName;

        public virtual string Description
        {
            get
            {
                return this._description;
            }
        }

        /// <summary>
        /// Короткое сообщение от правила
        /// </summary>
        private readonly string _description;
        
        #endregion
        
        #region Constructor and Overrides
        
        protected BaseRule(string propertyName, string brokenDescription)
        {
            // A null name becomes empty and outer spaces are trimmed, so " Depth " and "Depth"
            // give equal rules.
            _propertyName = (propertyName ?? string.Empty).Trim();
            _description = brokenDescription;
        }

        /// <summary>
        /// Выполняет валидацию значений для правила
        /// </summary>
        /// <returns>true, значит значения удовлетворяют условиям, false - значения не удовлетворяют условиям </returns>
        public abstract bool ValidateRule();

        public override string ToString()
        {
            return Description;
        }

        bool Equals(BaseRule other)
        {
            return string.Equals(_propertyName, other._propertyName) && string.Equals(_description, other._description);
        }
        
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requiring the exact runtime type keeps rules of different subclasses apart even with
            // the same name and message.
            return obj.GetType() == GetType() && Equals((BaseRule)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Hashes the same two fields that Equals compares, so equal rules hash alike;
                // unchecked lets the multiply by 397 wrap.
                return ((this._propertyName != null ? this._propertyName.GetHashCode() : 0) * 397) ^ (this._description != null ? this._description.GetHashCode() : 0);
            }
        }

        #endregion
    }
}
