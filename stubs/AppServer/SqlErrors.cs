// Part of the stand-in for the application server: SQL Server's errors as the client catches
// them, a System.Data.SqlClient.SqlException whose Number it reads (2627 duplicate key, 547 key
// in use). SqlException has no public constructor and, on Mono, loses its errors (so its Number)
// when serialized; so the server throws a RemoteSqlException, which crosses Remoting as a
// SqlExceptionReference that turns back into a real SqlException on the client's side.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace AppServer
{
    public static class SqlErrors
    {
        /// <summary>A SqlException of that number and message, built from its internal constructors.</summary>
        public static SqlException Make(int number, string message)
        {
            const BindingFlags any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            var errors = (SqlErrorCollection)Activator.CreateInstance(typeof(SqlErrorCollection), true);
            var ctor = typeof(SqlError).GetConstructors(any).OrderByDescending(x => x.GetParameters().Length).First();
            var ps = ctor.GetParameters();
            var args = new object[ps.Length];
            // (infoNumber, errorState, errorClass, server, errorMessage, procedure, lineNumber[, win32ErrorCode][, exception])
            int ints = 0, bytes = 0, strings = 0;
            for (int i = 0; i < ps.Length; i++)
            {
                var t = ps[i].ParameterType;
                if (t == typeof(int)) args[i] = ints++ == 0 ? number : 0;
                else if (t == typeof(byte)) args[i] = bytes++ == 0 ? (byte)1 : (byte)16;
                else if (t == typeof(uint)) args[i] = 0u;
                else if (t == typeof(string)) { args[i] = strings == 0 ? "127.0.0.1" : strings == 1 ? message : ""; strings++; }
                else args[i] = null;
            }
            var error = (SqlError)ctor.Invoke(args);
            typeof(SqlErrorCollection).GetMethod("Add", any, null, new[] { typeof(SqlError) }, null).Invoke(errors, new object[] { error });
            var create = typeof(SqlException).GetMethod("CreateException", any, null, new[] { typeof(SqlErrorCollection), typeof(string) }, null);
            return (SqlException)create.Invoke(null, new object[] { errors, "10.0.0" });
        }
    }

    /// <summary>What the server throws for a database error: serialized as a SqlExceptionReference.</summary>
    [Serializable]
    public class RemoteSqlException : Exception
    {
        public readonly int Number;

        public RemoteSqlException(int number, string message) : base(message) { Number = number; }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.SetType(typeof(SqlExceptionReference));
            info.AddValue("Number", Number);
            info.AddValue("Message", Message);
        }
    }

    /// <summary>Deserialized on the client, it stands for the SqlException of that number.</summary>
    [Serializable]
    public sealed class SqlExceptionReference : ISerializable, IObjectReference
    {
        readonly int number;
        readonly string message;

        SqlExceptionReference(SerializationInfo info, StreamingContext context)
        {
            number = info.GetInt32("Number");
            message = info.GetString("Message");
        }

        public object GetRealObject(StreamingContext context) { return SqlErrors.Make(number, message); }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Number", number);
            info.AddValue("Message", message);
        }
    }
}
