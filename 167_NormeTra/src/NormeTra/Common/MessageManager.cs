/*
 * Builds user-facing error text and exceptions from ErrorCode values. GetMessage picks a resource
 * string from Messages and prefixes it with the formatted server code. GetFullMessage then fills
 * the string's placeholders with the caller's arguments. GXserverException wraps the result in a
 * GxException and also stores the bare code in the exception's Data, so callers can read the code
 * without parsing the message.
 */
using System;
using NormeTra.Common.Resources;
using Jalnora.Common.Diagnostics;

namespace NormeTra.Common
{
	public class MessageManager
	{
		/// <summary>
		/// Example: code 7 gives "srv007:" followed by Messages.NoHostedKB.
		/// </summary>
		private static String GetMessage(int errorCode)
		{
			String pre = ServerErrorCode(errorCode) + ":";
			switch (errorCode)
			{
				case ErrorCode.CheckoutFailed:
					return pre + Messages.CheckoutFailed;
				case ErrorCode.ConnectionOK:
					return pre + Messages.ConnectionOK;
				case ErrorCode.FeedError:
					return pre + Messages.FeedError;
				case ErrorCode.FrozenVersion:
					return pre + Messages.FrozenVersion;
				case ErrorCode.InvalidKB:
					return pre + Messages.InvalidKB;
				case ErrorCode.KBHosted:
					return pre + Messages.KBHosted;
				case ErrorCode.NoHostedKB:
					return pre + Messages.NoHostedKB;
				case ErrorCode.NoPermissionsOnDB:
					return pre + Messages.NoPermissionsOnDB;
				case ErrorCode.NoPrototypeFound:
					return pre + Messages.NoPrototypeFound;
				case ErrorCode.OutOfTime:
					return pre + Messages.OutOfTime;
				case ErrorCode.NotAvailable:
					return pre + Messages.NotAvailable;
				case ErrorCode.NotValidRequest:
					return pre + Messages.NotValidRequest;
				case ErrorCode.NoPermissionOnCatalog:
					return pre + Messages.NoPermissionOnCatalog;
				case ErrorCode.LockingMessage:
					return pre + Messages.LockingMessage;
				case ErrorCode.InvalidGX:
					return pre + Messages.InvalidGX;
				case ErrorCode.NotAuthorizedOn:
					return pre + Messages.NotAuthorizedOn;
				case ErrorCode.CouldNotReadCatalog:
					return pre + Messages.CouldNotReadCatalog;
				case ErrorCode.CouldNotGetLocation:
					return pre + Messages.CouldNotGetLocation;
				case ErrorCode.NoVersionFound:
					return pre + Messages.NoVersionFound;
				case ErrorCode.ServerLockingMessage:
					return pre + Messages.ServerLockingMessage;
				case ErrorCode.ServerExclusiveLock:
					return pre + Messages.ServerExclusiveLock;
				case ErrorCode.WrongVersion:
					return pre + Messages.WrongVersion;
				case ErrorCode.InvalidVersionRequested:
					return pre + Messages.InvalidVersionRequested;
				case ErrorCode.InvalidFolderName:
					return pre + Messages.InvalidFolderName;
				case ErrorCode.RevisionNotFound:
					return pre + Messages.RevisionNotFound;
				case ErrorCode.NoActionsFound:
					return pre + Messages.NoActionsFound;
                case ErrorCode.InvalidObjectType:
                    return pre + Messages.InvalidObjectType;
                case ErrorCode.InvalidPackageObjectType:
                    return pre + Messages.InvalidPackageObjectType;
				// The four lock codes map to resource entries whose names differ from the
				// constants, such as CouldNotLock for CouldNotLockObject.
				case ErrorCode.CouldNotLockObject:
					return pre + Messages.CouldNotLock;
				case ErrorCode.CouldNotReleaseLock:
					return pre + Messages.CouldNotUnlock;
				case ErrorCode.CouldNotStealLock:
					return pre + Messages.CouldNotSteal;
				case ErrorCode.CouldNotResynchronizeLocks:
					return pre + Messages.CouldNotResynch;
                case ErrorCode.NotAuthorized:
                    return pre + Messages.NotAuthorized;
				case ErrorCode.InvalidCommitComment:
					return pre + Messages.InvalidCommitComment;
				default:
					// Any value outside 1 to 34 ends here, and the unknown code is placed into the
					// InvalidErrorCode text.
					throw new ApplicationException(String.Format(Messages.InvalidErrorCode,errorCode));				
			}
		}

		/// <summary>
		/// The arguments are formatted into the whole string, prefix included. The "srvNNN:" prefix
		/// has no braces, so only the resource text supplies placeholders, and String.Format throws
		/// FormatException if a placeholder index has no matching argument.
		/// </summary>
		public static String GetFullMessage(int errorCode, params object[] args)
		{
			return String.Format(GetMessage(errorCode), args);
		}

		private static String ServerErrorCode(int errorCode)
		{
			// The D3 format pads with zeros to at least three digits: 7 gives "srv007", 34 gives
			// "srv034", and 1000 gives "srv1000".
			return String.Format("srv{0:D3}", errorCode);
		}

		public static GxException GXserverException(int errorCode, params object[] args)
		{
			// Delegates with a null inner exception.
			return GXserverException(errorCode, null, args);
		}

		public static GxException GXserverException(int errorCode, Exception inner, params object[] args)
		{
			GxException e = new GxException(GetFullMessage(errorCode, args), inner);
			// Under "GxExCode" the exception stores the code without the trailing colon, for
			// example "srv021".
			e.Data["GxExCode"] = ServerErrorCode(errorCode);
            return e;
		}

		/// <summary>
		/// Left-pads the decimal code with zeros to three characters, for example 5 gives "005". It
		/// has no "srv" prefix.
		/// </summary>
		private static String FillUp(int errorCode)
		{
			String code = errorCode.ToString();
			while (code.Length < 3)
				code = "0" + code;
			return code;
		}
	}
}
