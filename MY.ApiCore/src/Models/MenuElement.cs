/*
 * Menu entry that forms a tree through the self-referencing ParentId/Parent link and its Childs
 * collection, with role assignments attached through MenuElementRoles. The two GetSubElement
 * overloads search the tree below this node, one by Id and one by Code. They only see children
 * that are already loaded into Childs.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MY.ApiCore.Models
{
    [Table("def_MENU_ELEMENTS")]
    [Description("MENU ELEMANLARI")]
    public class MenuElement :BaseModel
    {
        [Column("PARENT_ID")]
        public int? ParentId { get; set; }
        [Column("URL")]
        [StringLength(200)]
        public string Url { get; set; }
        [Column("VISIBLE")]
        public bool IsVisible { get; set; } = true;
        [Column("ICON")]
        public string Icon { get; set; } = "oi oi-list-rich";
        [Column("ORDER")]
        public int Order { get; set; } = 10;
        [ForeignKey("ParentId")]
        public virtual MenuElement Parent { get; set; }
        public virtual ICollection<MenuElement> Childs { get; set; }
   

        public virtual ICollection<MenuElementRole> MenuElementRoles { get; set; }

        /// <summary>
        /// Depth-first, pre-order search: it checks this node, then each child, and searches a
        /// child's whole subtree before moving to the next sibling. The first match wins, so with
        /// duplicate ids the one met first is returned. Because Id is a non-nullable int, a null id
        /// never matches and the result is null. If Childs is null, only this node is checked.
        /// </summary>
        public MenuElement GetSubElement(int? id)
        {
            MenuElement m = null;
            if(Id == id)
            {
                m = this;
            }
            else if (Childs != null)
            {
                foreach(MenuElement item in Childs)
                {
                    if(item.Id == id)
                    {
                        m = item;
                        break;
                    }
                    else
                    {
                        m = item.GetSubElement(id);
                        if (m != null)
                            break;
                    }

                }
            }
            return m;
        }

        /// <summary>
        /// Same search by Code. With ordinary string equality, a null code matches the first node
        /// whose Code is null, starting with this one.
        /// </summary>
        public MenuElement GetSubElement(string code)
        {
            MenuElement m = null;
            if (Code == code)
            {
                m = this;
            }
            else if (Childs != null)
            {
                foreach (MenuElement item in Childs)
                {
                    if (item.Code == code)
                    {
                        m = item;
                        break;
                    }
                    else
                    {
                        m = item.GetSubElement(code);
                        if (m != null)
                            break;
                    }

                }
            }
            return m;
        }
    }
}
