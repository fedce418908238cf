/*
 * Represents a user as both principal and identity on one object: Name is the login and key,
 * IsAuthenticated is derived from it, and IsInRole checks the Roles array. The static CurrentUser
 * holds a single user that every caller in the process shares.
 */
namespace DrillProject.Data.Administrate
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Security.Principal;
    using LinqToDB.Mapping;
    using Newtonsoft.Json;

    /// <summary>Пользователь</summary>
    public class User : IPrincipal, IIdentity
        {
            public bool IsAuthenticated
                {
                    get
                        {
                            // A null or empty login counts as unauthenticated; nothing else is
                            // checked.
                            return ! string.IsNullOrEmpty(Name);
                        }
                }

            /// <summary>Техническое имя - Логин</summary>
            [Key]
            public string Name { get; set; }

            /// <summary>Полное имя пользователя (ФИО)</summary>
            public string DisplayName { get; set; }

            /// <summary>Адрес электронной почты</summary>
            public string EMail { get; set; }

            /// <summary>Список ролей, в которую входит этот пользователь</summary>
            public string[] Roles { get; set; }

            /// <summary>Пользователь, установленный для текущего бизнес-объекта</summary>
            public static User CurrentUser { get; set; }


            #region "Interaces Implementations"
            /// <summary>
            /// The principal is its own identity, so the name and roles come from the same object.
            /// </summary>
            IIdentity IPrincipal.Identity { get { return this; } }
            string IIdentity.AuthenticationType { get { return string.Empty; } }

            public bool IsInRole(string role)
            {
                // Null Roles means no roles. The comparison ignores case using invariant culture,
                // so "Admin" matches "admin".
                return ((Roles != null) && Roles.Contains(role, StringComparer.InvariantCultureIgnoreCase));
            }
            #endregion
        }
}
