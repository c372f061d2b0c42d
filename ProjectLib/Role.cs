using System;
using System.Collections.Generic;


namespace ProjectLib
{
	// ********************************************************************
	/// <summary>
	/// Класс для работы с ролями пользователей.
	/// </summary>
	[Serializable]
	public class Role : BaseObject, IImitatable, IResetable
	{
		#region Поля

		string _name = null;

		/// <summary>
		/// Keyed by PermissionDefinition.Key, so a role holds at most one permission per
		/// definition; a second write for the same key updates the existing entry.
		/// </summary>
		SortedList<string, Permission> _permissions;
		#endregion


		// ------------------------------------------------------------------
		/// <summary>
		/// Конструктор.
		/// </summary>
		public Role()
			: base(Guid.Empty)
		{
			_permissions = new SortedList<string, Permission>();
		}

		#region Свойства

		// ------------------------------------------------------------------
		/// <summary>
		/// Название роли.
		/// В связи с переименованием уникального объекта, устанавливает соответствующий флаг.
		/// </summary>
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				// Assigning an equal name does not mark the role as modified.
				if (_name != value)
				{
					_name = value;
					touch();
				}
			}
		}


		// ------------------------------------------------------------------
		/// <summary>
		/// Разрешения, принадлежащие роли.
		/// </summary>
		public List<Permission> Permissions
		{
			get
			{
				List<Permission> permissions = new List<Permission>(_permissions.Values);
				// The list is a fresh copy sorted by GenericPermissionComparer; changing the list
				// does not change the role's permissions.
				permissions.Sort(new GenericPermissionComparer());
				return permissions;
			}
		}
		#endregion


		// ------------------------------------------------------------------
		/// <summary>
		/// Изменяет разрешение для роли.
		/// </summary>
		/// <param name="id">Идентификатор разрешения.</param>
		/// <param name="permissionDefinition">Описание разрешения.</param>
		/// <param name="permissionType">Тип разрешения.</param>
		public void ChangePermission(string id, PermissionDefinition permissionDefinition, PermissionType permissionType)
		{
			Permission permission;
			if (_permissions.ContainsKey(permissionDefinition.Key))
			{
				// Такое разрешение уже существует.
				permission = _permissions[permissionDefinition.Key];
				// A null id keeps the existing identifier and changes only the type.
				if (id != null)
					permission.Id = id;
				permission.PermissionType = permissionType;
			}
			else
			{
				// Создаем разрешение.
				permission = new Permission(id, permissionDefinition, permissionType);
				// Добавляем разрешение в хранилище.
				_permissions.Add(permissionDefinition.Key, permission);
			}
			// Устанавливаем флаг модификации роли.
			touch();
			// Called for both new and updated permissions, after the store has changed.
			Post(PostType.Record, EditType.Modify);
		}


		// ------------------------------------------------------------------
		/// <summary>
		/// Добавляет разрешение для роли.
		/// </summary>
		/// <param name="id">Идентификатор разрешения.</param>
		/// <param name="permissionType">Тип разрешения.</param>
		/// <param name="manager">Менеджер проекта.</param>
		private void addPermission(string id, PermissionType permissionType, ProjectManager manager)
		{
			PermissionDefinition permissionDefinition = manager.PermissionDefinitions.GetDefinition(id);
			Permission permission = new Permission(id, permissionDefinition, permissionType);
			_permissions.Add(permissionDefinition.Key, permission);
		}


		// ------------------------------------------------------------------
		/// <summary>
		/// Возвращает тип разрешения, данного для роли.
		/// </summary>
		/// <param name="key">Ключ в списке разрешений.</param>
		/// <returns>Тип разрешения.</returns>
		public PermissionType GetPermission(string key)
		{
			if (_permissions.ContainsKey(key))
			{
				return _permissions[key].PermissionType;
			}
			else
			{
				// Если разрешений не задано, возвращаем самое высокое разрешение. По умолчанию все разрешено.
				return PermissionType.Edit;
			}
		}


		// ------------------------------------------------------------------
		/// <summary>
		/// Удаляет разрешение для роли.
		/// </summary>
		/// <param name="key">Ключ в списке разрешений.</param>
		public void ClearPermission(string key)
		{
			// Clearing a missing key does nothing: no modification flag is set and nothing is
			// posted.
			if (_permissions.ContainsKey(key))
			{
				_permissions.RemoveAt(_permissions.IndexOfKey(key));
				// Устанавливаем флаг модификации роли.
				touch();
				Post(PostType.Record, EditType.Modify);
			}
		}


		// ------------------------------------------------------------------
		/// <summary>
		/// Строковое представление объекта.
		/// </summary>
		/// <returns>Строковое представление объекта.</returns>
		public override string ToString()
		{
			return _name;
		}
		#region IImitatable Members

		// ------------------------------------------------------------------
		/// <summary>
		/// Имитация объекта.
		/// </summary>
		/// <param name="sourceObject">Исходный объект.</param>
		/// <param name="target">Проект для имитации.</param>
		/// <param name="source">Имитируемый проект.</param>
		public void Imitate(object sourceObject, ProjectManager target, ProjectManager source)
		{
			if (sourceObject is Role)
			{
				Role role = sourceObject as Role;
				// The name is copied straight into the field, so the setter's modification flag is
				// not raised during copying.
				_name = role._name;
				Version = role.Version;
				// The Permissions property returns a new sorted list, so the source role's store
				// is not touched while copying.
				List<Permission> permissions = role.Permissions;
				// Cleared before copying so no permissions from before the copy survive;
				// addPermission throws on a duplicate key.
				_permissions.Clear();
				foreach (Permission permission in permissions)
				{
					// The permission is rebuilt from the target project's definitions, looked up
					// by the source definition's key, so the copy refers to the target project's
					// definitions and not the source's.
					addPermission(permission.PermissionDefinition.Key, permission.PermissionType, target);
				}
				Touch();
			}
		}
		#endregion

		#region IResetable Members

		// ------------------------------------------------------------------
		/// <summary>
		/// Сброс.
		/// </summary>
		public void Reset(ProjectManager manager)
		{
			// Only the identifier is reset; the name and permissions stay as they are.
			ResetID();
		}
		#endregion
	}
}
