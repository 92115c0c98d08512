/*
 * Keeps the signed-in account's first and last name, online ID, avatar bitmap and membership flag
 * in one shared instance, which GetInstance creates on first use. Each public property reads or
 * writes its backing field through a private Stored property. ResetInfo sets every field to null
 * or false, and both the constructor and ClearInfo call it.
 */
using System.Drawing;

#nullable enable

namespace RemoteplayUI
{
    public sealed class AccountInfo
    {
        /// <summary>
        /// Created on the first read of GetInstance and kept from then on; nothing here sets it
        /// back to null.
        /// </summary>
        private static AccountInfo? _Instance;

        private string? _UserFirstName;
        private string? _UserLastName;
        private Bitmap? _AvatarIcon;
        private bool _PlusMember;
        private string? _OnlineId;

        private string? StoredUserFirstName
        {
            get { return _UserFirstName; }
            set { _UserFirstName = value; }
        }

        private string? StoredUserLastName
        {
            get { return _UserLastName; }
            set { _UserLastName = value; }
        }

        private Bitmap? StoredAvatarIcon
        {
            get { return _AvatarIcon; }
            set { _AvatarIcon = value; }
        }

        private bool StoredPlusMember
        {
            get { return _PlusMember; }
            set { _PlusMember = value; }
        }

        private string? StoredOnlineId
        {
            get { return _OnlineId; }
            set { _OnlineId = value; }
        }

        /// <summary>
        /// Private so that the only instance comes from GetInstance; it starts with every field
        /// cleared.
        /// </summary>
        private AccountInfo()
        {
            ResetInfo();
        }

        /// <summary>
        /// The null check builds the instance on the first call, and every later call returns that
        /// same object.
        /// </summary>
        public static AccountInfo GetInstance
        {
            get
            {
                if (_Instance == null) {
                    _Instance = new AccountInfo();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Sets the name fields, online ID and avatar to null and the membership flag to false.
        /// </summary>
        private void ResetInfo()
        {
            // Only the reference to the avatar is dropped here; the bitmap is not disposed by this
            // class.
            StoredAvatarIcon = null;
            StoredUserFirstName = null;
            StoredUserLastName = null;
            StoredOnlineId = null;
            StoredPlusMember = false;
        }

        public string? UserFirstName
        {
            get { return StoredUserFirstName; }
            set { StoredUserFirstName = value; }
        }

        public string? UserLastName
        {
            get { return StoredUserLastName; }
            set { StoredUserLastName = value; }
        }

        /// <summary>
        /// Holds the bitmap reference exactly as it is given.
        /// </summary>
        public Bitmap? AvatarIcon
        {
            get { return StoredAvatarIcon; }
            set { StoredAvatarIcon = value; }
        }

        public bool PlusMember
        {
            get { return StoredPlusMember; }
            set { StoredPlusMember = value; }
        }

        public string? OnlineId
        {
            get { return StoredOnlineId; }
            set { StoredOnlineId = value; }
        }

        /// <summary>
        /// Call on sign-out so that a later user does not see the earlier user's name, online ID,
        /// avatar or membership.
        /// </summary>
        public void ClearInfo()
        {
            ResetInfo();
        }

    }

}
