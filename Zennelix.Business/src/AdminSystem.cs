/*
 * Looks up administrator accounts. Exists asks the database whether a user name is present, and
 * SignIn finds a row matching both the name and the encrypted password.
 */
using System;

using System.Data;
using System.Common;
using Zennelix.Data;
using Zennelix.Entities;

namespace Zennelix.Business
{
    public class AdminSystem
    {
        public static bool Exists(string userName)
        {
            // Single quotes in the name are doubled so the name stays inside the SQL literal, and
            // a null name is searched as an empty one.
            string sql = string.Format("if exists(select * from [SystemAdmin] where [UserName]='{0}') select 1 else select 0", (userName ?? string.Empty).Replace("'", "''"));
            object result = DataRepository.Provider.ExecuteScalar(CommandType.Text, sql);
            return result.ToString() == "1";
        }

        public static ResultData SignIn(string userName, string password)
        {
            // The stored Password column is compared with the MD5-format output of
            // Security.Encrypt for the given password. If several rows match, the first is
            // returned.
            TList<SystemAdmin> list = DataRepository.SystemAdminProvider.Find(string.Format("UserName='{0}' AND Password='{1}'", (userName ?? string.Empty).Replace("'", "''"), Security.Encrypt(Security.EncryptFormat.MD5, password)));
            if (list.Count == 0)
            {
                return new ResultData(false, "用户名或密码错误");
            }
            else
            {
                return new ResultData
                {
                    IsSuccess = true,
                    ReturnValue = list[0]
                };
            }
        }
    }
}
