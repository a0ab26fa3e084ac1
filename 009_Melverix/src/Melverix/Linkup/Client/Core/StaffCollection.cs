/*
 * Keeps an observable list of Staff that ignores duplicates when items are added through its own
 * Add. It can look up or remove staff by Guid and exposes the set as comma-joined Ids and Names
 * strings. Every insert, replace, remove or clear raises a change notice for Ids, so bindings to
 * it refresh. The optional StaffAdded callback runs after each accepted addition.
 */
using Melverix.Linkup.Client.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 员工集合类(无锁)
    /// </summary>
    public class StaffCollection : ObservableCollection<Staff>
    {
        /// <summary>
        /// 所有员工ID，每个ID之间使用半角逗号“,”分隔
        /// </summary>
        public string Ids
        {
            // Sorts by Id before joining, so the same members give the same string whatever their
            // order. For example, two staff give "id1,id2", and an empty collection gives an empty
            // string.
            get
            {
                var ids = string.Empty;
                foreach (var u in this.OrderBy(a => a.Id))
                {
                    ids += u.Id.ToString() + ",";
                }
                return ids.TrimEnd(',');
            }
        }

        /// <summary>
        /// 所有员工的名称，用逗号分隔
        /// </summary>
        public string Names
        {
            // Keeps collection order and skips null entries. The trailing comma is cut only when
            // something was written.
            get
            {
                var names = string.Empty;
                foreach (var u in this)
                {
                    if (u == null)
                    {
                        continue;
                    }
                    names += u.Name + ",";
                }
                if (names.Length > 0)
                {
                    names = names.Remove(names.Length - 1, 1);
                }
                return names;
            }
        }


        /// <summary>
        /// Called with the staff just added, after it is already in the collection; when left null,
        /// nothing is called.
        /// </summary>
        public Action<Staff> StaffAdded;

        public StaffCollection() : base() { }

        /// <summary>
        /// Goes through Add, so duplicates in the list are dropped. StaffAdded is still null at
        /// this point, so no callback runs.
        /// </summary>
        public StaffCollection(List<Staff> staffList)
            : base()
        {
            if (staffList != null && staffList.Count > 0)
            {
                foreach (var staff in staffList)
                {
                    Add(staff);
                }
            }
        }


        /// <summary>
        /// The duplicate check uses the base Contains with Staff equality, not the Guid overload.
        /// This method hides the base Add, so only calls made through a StaffCollection reference
        /// are checked.
        /// </summary>
        public void Add(Staff staff)
        {
            if (Contains(staff))
            {
                return;
            }
            base.Add(staff);

            if (StaffAdded != null)
            {
                StaffAdded(staff);
            }
        }


        public void AddRange(Staff[] staffs)
        {
            foreach (var staff in staffs)
            {
                Add(staff);
            }
        }

        public void AddRange(List<Staff> staffs)
        {
            foreach (var staff in staffs)
            {
                Add(staff);
            }
        }

        public bool Contains(Guid staffId)
        {
            // Guid.Empty never matches, which also stops Remove(Guid) from removing anything for
            // it.
            if (staffId == Guid.Empty)
            {
                return false;
            }
            foreach (var staff in this)
            {
                if (staff != null && staff.Id == staffId)
                {
                    return true;
                }
            }
            return false;
        }

        public Staff GetStaff(Guid staffId)
        {
            foreach (var staff in this)
            {
                if (staff.Id == staffId)
                {
                    return staff;
                }
            }
            return null;
        }

        public void Remove(Guid id)
        {
            if (Contains(id))
            {
                Remove(GetStaff(id));
            }
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnPropertyChanged("Ids");
        }

        protected override void SetItem(int index, Staff item)
        {
            base.SetItem(index, item);
            OnPropertyChanged("Ids");
        }

        protected override void InsertItem(int index, Staff item)
        {
            base.InsertItem(index, item);
            OnPropertyChanged("Ids");
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnPropertyChanged("Ids");
        }

        public void OnPropertyChanged(string propertyName)
        {
            this.OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
}
