using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using Microsoft.Win32;
using System.Linq;

namespace FENVINEX.Basement
{
	/// <summary>
	/// Класс для работы с реестром.
	/// </summary>
	public class RegistryEx
	{
		/// <summary>
		/// Объект lock для синхронизации запросов к реестру.
		/// </summary>
		private static readonly object _registryLocker = new object(); 

		public RegistryEx()
		{
		}

		#region PublicMethodsForChecking
		/// <summary>
		/// Проверка существования записи в данной ветви реестра.
		/// </summary>
		/// <param name="path">Путь к ключу в реестре.</param>
		/// <param name="key">Имя искомой записи.</param>
		/// <returns>Результат проверки. TRUE - запись в ветви существует, 
		/// FALSE - запись в ветви не существует.</returns>
		public bool HasRegistry(string path, string key)
		{
			// All paths sit under HKCU\Software\<CompanyName>\<InnerName>; a null or empty path
			// means that root key itself. Errors are shown to the user and reported as false.
			object value = null;
			try
			{
				lock (_registryLocker)
				{
					//вытаскиваем результат
					RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\" + Application.CompanyName + @"\" +
						ApplicationInfo.InnerName + (string.IsNullOrEmpty(path) ? string.Empty : @"\" + path));
					if (rk != null)
					{
						value = rk.GetValue(key);
						rk.Close();
					}
				}
			}
			catch (Exception exception)
			{
				Dialogs.ShowError(null, exception.Message);
			}
			// Any value that exists counts, whatever its kind.
			return (value != null);
		}
		#endregion

		#region PublicMethodsForWorkingWithKeys
		/// <summary>
		/// Получение списка ключей в выбранном пути
		/// </summary>
		/// <param name="path">Путь к ключу в реестре.</param>
		/// <returns>Найденные ключи в путе path</returns>
		public List<string> GetRegistryKeys(string path)
		{
			List<string> retval = new List<string>();
			try
			{
				lock (_registryLocker)
				{
					//вытаскиваем результат
					RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\" + Application.CompanyName + @"\" +
						ApplicationInfo.InnerName + (string.IsNullOrEmpty(path) ? string.Empty : @"\" + path));
					if (rk != null)
					{
						string[] names = rk.GetValueNames();
						// Returns value names, not subkey names; a missing key gives an empty
						// list.
						if (names.Any())
						{
							retval.AddRange(names);
						}
						rk.Close();
					}
				}
			}
			catch (Exception exception)
			{
				Dialogs.ShowError(null, exception.Message);
			}
			return retval;
		}
		#endregion

		#region PublicMethodsForRemoving
		/// <summary>
		/// Удаление данной ветви реестра.
		/// </summary>
		/// <param name="path">Путь к удаляемой ветви от корня реестра.</param>
		public void RemoveRegistry(string path)
		{
			try
			{
				lock (_registryLocker)
				{
					// With false, a missing key is not an error. DeleteSubKey throws if the key
					// still has subkeys, and that is shown as an error.
					Registry.CurrentUser.DeleteSubKey(@"Software\" + Application.CompanyName + @"\" + ApplicationInfo.InnerName +
						(string.IsNullOrEmpty(path) ? string.Empty : @"\" + path), false);
				}
			}
			catch (Exception exception)
			{
				Dialogs.ShowError(null, exception.Message);
			}
		}
		#endregion

		#region PublicMethodsForExtractionTypes
		/// <summary>
		/// Чтение записи в заданном в get_path form-объекте из реестра.
		/// </summary>
		/// <param name="path">Путь к ключу в реестре.</param>
		/// <param name="key">Имя записи.</param>
		/// <param name="defaultResult">Значение по умочанию.</param>
		/// <returns>Значение в виде строки.</returns>
		public string ReadRegistryString(string path, string key, string defaultResult)
		{
			//значение по умолчанию
			string returnResult = defaultResult;
			object objResult = ReadRegistry(path, key, defaultResult);
			// ReadRegistry hands back the default object itself when nothing is stored, so an
			// identical result means no value.
			if (!Comparer.Identical(objResult, defaultResult))//есть что-то в реесстре
			{
				try
				{
					// The as operator never throws: a value of another kind gives null, not the
					// default.
					returnResult = objResult as string;
				}
				catch (InvalidCastException) { } //возвращается значение по умолчанию
			}
			return returnResult;
		}

		/// <summary>
		/// Чтение записи в заданном в get_path form-объекте из реестра.
		/// </summary>
		/// <param name="path">Путь к ключу в реестре.</param>
		/// <param name="key">Имя записи.</param>
		/// <param name="defaultResult">Значение по умочанию.</param>
		/// <returns>Значение в виде строки.</returns>
		public char ReadRegistryChar(string path, string key, char defaultResult)
		{
			// Indexing with [0] throws if the stored string is empty, or if the read gives null
			// for a value of another kind.
			return ReadRegistryString(path, key,
				defaultResult.ToString(CultureInfo.CurrentCulture))[0];
		}

		/// <summary>
		/// Чтение записи в заданном в get_path form-объекте из реестра.
		/// </summary>
		/// <param name="path">Путь к ключу в реестре.</param>
		/// <param name="key">Имя записи.</param>
		/// <param name="defaultResult">Значение по умочанию.</param>
		/// <returns>Значение в виде целого числа.</returns>
		public int ReadRegistryInt(string path, string key, int defaultResult)
		{
			//значение по умолчанию
			int returnResult = defaultResult;
			object objResult = ReadRegistry(path, key, defaultResult);
			if (!Comparer.Identical(objResult, defaultResult))//есть что-то в реестре
			{
				//конвертация в целое
				try
				{
					// A DWORD reads back as int; any other kind makes the unboxing cast throw, and
					// the default is kept.
					returnResult = (int)objResult;
				}
				catch (InvalidCastException) { } //возвращается значение по умолчанию
			}
			return returnResult;
		}

		/// <summary>
		/// Чтение записи в заданном в get_path form-объекте из реестра.
		/// </summary>
		/// <param name="path">Путь к ключу в реестре.</param>
		/// <param name="key">Имя записи.</param>
		/// <param name="defaultResult">Значение по умочанию.</param>
		/// <returns>Значение в виде логического выражения.</returns>
		public bool ReadRegistryBool(string path, string key, bool defaultResult)
		{
			//значение по умолчанию
			bool returnResult = defaultResult;
			object objResult = ReadRegistry(path, key, defaultResult);
			// Only DWORD values count, so strings fall back to the default. The default is boxed
			// as a bool and never matches here.
			if (objResult is int)
			{
				//конвертация в boolean
				try
				{
					returnResult = ((int)objResult).ToBoolean();
				}
				catch (InvalidCastException) { } //возвращается значение по умолчанию
			}
			return returnResult;
		}
		#endregion

		#region PublicMethodsForSavingTypes
		/// <summary>
		///  Запись в реестр строки.
		/// </summary>
		/// <param name="path">Путь к ключу в реестре.</param>
		/// <param name="key">Имя записи.</param>
		/// <param name="value">Записываемое значение.</param>
		public void SaveRegistryString(string path, string key, string value)
		{
			SaveRegistry(path, key, value, RegistryValueKind.String);
		}

		/// <summary>
		///  Запись в реестр строки.
		/// </summary>
		/// <param name="path">Путь к ключу в реестре.</param>
		/// <param name="key">Имя записи.</param>
		/// <param name="value">Записываемое значение.</param>
		public void SaveRegistryChar(string path, string key, char value)
		{
			//переводим в строку
			SaveRegistryString(path, key, value.ToString(CultureInfo.CurrentCulture));
		}

		/// <summary>
		///  Метод записывает в реестр типа Int.
		/// </summary>
		/// <param name="path">Путь к ключу в реестре.</param>
		/// <param name="key">Имя записи.</param>
		/// <param name="value">Записываемое значение.</param>
		public void SaveRegistryInt(string path, string key, int value)
		{
			SaveRegistry(path, key, value, RegistryValueKind.DWord);
		}

		/// <summary>
		///  Метод записывает в реестр типа Boolean.
		/// </summary>
		/// <param name="path">Путь к ключу в реестре.</param>
		/// <param name="key">Имя записи.</param>
		/// <param name="value">Записываемое значение.</param>
		public void SaveRegistryBool(string path, string key, bool value)
		{
			// Stored as DWORD 1 or 0, which matches the int check in ReadRegistryBool.
			SaveRegistryInt(path, key, value ? 1 : 0);
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Чтение записи из регистра
		/// </summary>
		/// <param name="path">Путь к ключу в реестре.</param>
		/// <param name="key">Имя записи.</param>
		/// <param name="defaultResult">Значение по умочанию.</param>
		/// <returns>Запись из реестра</returns>
		private object ReadRegistry(string path, string key, object defaultResult)
		{
			object value = null;
			try
			{
				// The lock only serialises access among callers of this class in this process.
				lock (_registryLocker)
				{
					//вытаскиваем результат
					RegistryKey rk = Registry.CurrentUser.OpenSubKey(
						@"Software\" + Application.CompanyName + @"\" + ApplicationInfo.InnerName +
						(string.IsNullOrEmpty(path) ? string.Empty : @"\" + path));
					if (rk != null)
					{
						value = rk.GetValue(key);
						rk.Close();
					}
				}
			}
			catch (Exception exception)
			{
				Dialogs.ShowError(null, exception.Message);
			}
			// A missing key, a missing value and a failure all yield the default.
			return value ?? defaultResult;
		}

		/// <summary>
		/// Метод непосредственно записывает в реестр.
		/// </summary>
		/// <param name="path">Путь к ключу в реестре.</param>
		/// <param name="key">Имя записи.</param>
		/// <param name="value">Записываемое значение.</param>
		/// <param name="kind">Редактируемый тип </param>
		private void SaveRegistry(string path, string key, object value, RegistryValueKind kind)
		{
			try
			{
				lock (_registryLocker)
				{
					// CreateSubKey opens the key or creates the whole path, so saving never needs
					// the key to exist beforehand.
					RegistryKey rk = Registry.CurrentUser.CreateSubKey(
						@"Software\" + Application.CompanyName + @"\" + ApplicationInfo.InnerName +
						(string.IsNullOrEmpty(path) ? string.Empty : @"\" + path));
					if (rk != null)
					{
						rk.SetValue(key, value, kind);
						rk.Close();
					}
				}
			}
			catch (Exception exception)
			{
				Dialogs.ShowError(null, exception.Message);
			}
		}
		#endregion
	}
}
