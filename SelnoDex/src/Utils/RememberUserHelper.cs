/*
 * Stores remembered login users in a binary file at UtilCommon.RememberUserDataFile, keyed by user
 * name. The constructor loads the file into a static dictionary shared by every instance. If
 * reading fails, it clears a read-only attribute and deletes the file. AddRemember deletes and
 * recreates the file, then writes the given user followed by the previously loaded ones.
 * Deserialization goes through a binder that throws for type names outside a short allowed set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using SelnoDex.Core.Common;
using SelnoDex.Data.User;

namespace SelnoDex.Utils
{
    public class RememberUserHelper
    {
        public RememberUserHelper()
        {
            try
            {
                // FileMode.Open throws when the file is missing, which sends control to the catch
                // block.
                using (FileStream fs = new FileStream(UtilCommon.RememberUserDataFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // An empty file leaves the dictionary as it was.
                    if (fs.Length > 0)
                    {
                        _persons = new BinaryFormatter { Binder = new RememberUserBinder() }.Deserialize(fs) as Dictionary<string, LoginUserInfo>;
                    }
                }
            }
            catch
            {
                // For a missing file, GetAttributes throws and is logged, and File.Delete then
                // does nothing because the file does not exist.
                try
                {
                    if (System.IO.File.GetAttributes(UtilCommon.RememberUserDataFile).ToString().IndexOf("ReadOnly", StringComparison.OrdinalIgnoreCase) != -1)
                        System.IO.File.SetAttributes(UtilCommon.RememberUserDataFile, System.IO.FileAttributes.Normal);
                }
                catch (Exception e)
                {
                    SendLogHelper.Debug("更改记住密码文件只读属性出现异常：" + e.Message, e.StackTrace);
                }

                // This delete is outside the inner try, so an exception from it leaves the
                // constructor.
                System.IO.File.Delete(UtilCommon.RememberUserDataFile);
            }
        }

        /// <summary>
        /// Static, so every instance shares it, and each construction that reads a non-empty file
        /// replaces it.
        /// </summary>
        private static Dictionary<string, LoginUserInfo> _persons = new Dictionary<string, LoginUserInfo>();

        public void AddRemember(LoginUserInfo person)
        {
            // Makes up to five delete attempts and stops at the first success. When the file does
            // not exist, each pass does nothing.
            for (int i = 0; i < 5; i++)
            {
                if (File.Exists(UtilCommon.RememberUserDataFile))
                {
                    try
                    {
                        if (System.IO.File.GetAttributes(UtilCommon.RememberUserDataFile).ToString().IndexOf("ReadOnly", StringComparison.OrdinalIgnoreCase) != -1)
                            System.IO.File.SetAttributes(UtilCommon.RememberUserDataFile, System.IO.FileAttributes.Normal);
                    }
                    catch (Exception e)
                    {
                        SendLogHelper.Debug("更改记住密码文件只读属性出现异常：" + e.Message, e.StackTrace);
                    }

                    try
                    {
                        System.IO.File.Delete(UtilCommon.RememberUserDataFile);
                        break;
                    }
                    catch (Exception ex)
                    {
                        LocalLogHelper.WriteLog(ex.Message);
                    }
                }
            }

            // File.Create truncates any file that survived the attempts, so the write below always
            // starts from an empty file.
            System.IO.File.Create(UtilCommon.RememberUserDataFile).Close();
            SaveRemeber(person);
        }

        /// <summary>
        /// The saved dictionary holds the given person first, then every other loaded user. For
        /// example, with {a, b} loaded, saving b writes b and then a.
        /// </summary>
        private static void SaveRemeber(LoginUserInfo person)
        {
            // Opens with FileMode.Open, which relies on AddRemember having just created the file.
            using (FileStream fs = new FileStream(UtilCommon.RememberUserDataFile, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                BinaryFormatter bf = new BinaryFormatter();
                Dictionary<string, LoginUserInfo> temp = new Dictionary<string, LoginUserInfo>();

                // Removing the person from the shared dictionary keeps the loop below from adding
                // a second entry for the same user name.
                if (_persons.ContainsKey(person.UserName))
                {
                    _persons.Remove(person.UserName);
                }
                if (!temp.ContainsKey(person.UserName))
                {
                    temp.Add(person.UserName, person);
                }

                foreach (string key in _persons.Keys)
                {
                    if (temp.ContainsKey(key))
                    {
                        temp.Remove(key);
                    }
                    temp.Add(key, _persons[key]);
                }
                bf.Serialize(fs, temp);
            }
        }

        /// <summary>
        /// Returns the shared dictionary itself rather than a copy, so caller changes affect every
        /// instance.
        /// </summary>
        public Dictionary<string, LoginUserInfo> GetList()
        {
            return _persons;
        }

        /// <summary>
        /// 仅允许反序列化记住用户所需的类型
        /// </summary>
        private sealed class RememberUserBinder : SerializationBinder
        {
            /// <summary>
            /// Each prefix is matched at the start of the CLR type name, including the backtick
            /// arity, such as `2.
            /// </summary>
            private static readonly string[] AllowedTypePrefixes =
            {
                "System.Collections.Generic.Dictionary`2",
                "System.Collections.Generic.GenericEqualityComparer`1",
                "System.Collections.Generic.KeyValuePair`2",
                "System.Collections.Generic.List`1"
            };

            /// <summary>
            /// Returning null lets the formatter load the type named in the stream; throwing
            /// rejects it. Only this application's assemblies and the listed generic collection
            /// types get through, the latter only when each type argument is a string or one of
            /// this application's types.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Any assembly whose name starts with "SelnoDex" passes without the type name
                // being checked.
                if (assemblyName != null && assemblyName.StartsWith("SelnoDex", StringComparison.Ordinal))
                {
                    return null;
                }

                if (typeName != null)
                {
                    foreach (var prefix in AllowedTypePrefixes)
                    {
                        if (typeName.StartsWith(prefix, StringComparison.Ordinal) && ArgumentsAllowed(typeName))
                        {
                            return null;
                        }
                    }
                }

                // Throwing aborts Deserialize, and the constructor's catch then deletes the file.
                throw new SerializationException("记住密码文件包含不支持的类型：" + typeName);
            }

            /// <summary>
            /// Each type argument of a generic name starts after a '[', as in
            /// "Dictionary`2[[System.String, mscorlib, ...],[SelnoDex.Data.User.LoginUserInfo, SelnoDex, ...]]".
            /// </summary>
            private static bool ArgumentsAllowed(string typeName)
            {
                // For "Dictionary`2[[System.String, mscorlib],[SelnoDex.X, SelnoDex]]" the pieces
                // after the first are "", "System.String, mscorlib],", "SelnoDex.X, SelnoDex]]".
                // They yield "", "System.String" and "SelnoDex.X", and all three pass.
                foreach (var part in typeName.Split('[').Skip(1))
                {
                    var argument = part.Split(',', ']')[0].Trim();
                    // Empty pieces are skipped. A nested generic argument such as
                    // System.Collections.Generic.List`1 fails here, because only System.String and
                    // names starting with "SelnoDex." pass.
                    if (argument.Length > 0 && argument != "System.String" && !argument.StartsWith("SelnoDex.", StringComparison.Ordinal))
                    {
                        return false;
                    }
                }
                return true;
            }
        }
    }
}
