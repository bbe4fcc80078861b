/*
 * Base data-contract adapter for SyncObject models. It maps Guid, ParentGuid and Version straight
 * onto the wrapped DataObject, and nests computer, user and modify time in a child adapter
 * serialized as UserInfo. Derived adapters pass the model to the constructor, which sets
 * InternalObject and wraps the model's UserInfo.
 */
using CommonModel;
using System;
using System.Runtime.Serialization;

namespace XmlInteroperation.XmlAdapters.Common
{
    [DataContract(Namespace = "")]
    internal abstract class SyncObjectXmlAdapter<T> : DataObjectXmlAdapter<T> where T : SyncObject, new()
    {
        /// <summary>
        /// Order 3 puts UserInfo after Guid, ParentGuid and Version. The private field is still
        /// serialized because the data-contract serializer reads DataMember members of any access
        /// level.
        /// </summary>
        [DataMember(Order = 3, Name = "UserInfo")]
        private UserInfoXmlAdapter _userInfo;

        [DataContract(Name = "UserInfo", Namespace = "")]
        private class UserInfoXmlAdapter : DataObjectXmlAdapter<UserInfo>
        {
            [DataMember(Name = "Computer", EmitDefaultValue = false, Order = 0)]
            private string Computer
            {
                get => DataObject.Computer;

                set => DataObject.Computer = value;
            }

            [DataMember(Name = "User", EmitDefaultValue = false, Order = 1)]
            private string User
            {
                get => DataObject.User;

                set => DataObject.User = value;
            }

            [DataMember(Name = "ModifyTime", EmitDefaultValue = false, Order = 2)]
            private DateTime ModifyTime
            {
                // Only the DateTime part of the offset-carrying ModifyTime is written. On read,
                // the DateTime converts implicitly back, taking its offset from the value's Kind.
                get => DataObject.ModifyTime.DateTime;

                set => DataObject.ModifyTime = value;
            }
        }

        [DataMember(Order = 0, Name = "Guid")]
        public Guid Guid
        {
            get => DataObject.Guid; set => DataObject.Guid = value;
        }

        [DataMember(Order = 1, Name = "ParentGuid")]
        public Guid ParentGuid
        {
            get => DataObject.ParentGuid; set => DataObject.ParentGuid = value;
        }

        [DataMember(Order = 2, Name = "Version")]
        private int Version
        {
            get => DataObject.Version; set => DataObject.Version = value;
        }

        protected SyncObjectXmlAdapter(T dataObject)
        {
            InternalObject = dataObject;
            _userInfo = new UserInfoXmlAdapter() { DataObject = dataObject.UserInfo };
        }
    }
}
