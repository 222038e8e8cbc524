/*
 * Supplies the trigger-action choices for a WinForms combo box. Each TriggerAction pairs an Action
 * value with a localised label, populateComboBox binds all six in enum order, and setSelection
 * picks one by its name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace tgui.utils
{
    public class ComboBoxData
    {
        public ComboBoxData()
        {

        }

        public class TriggerAction
        {
            public enum Action {NONE, RESET, FORWARD, ZOOM, LEFT_CLICK, RIGHT_CLICK}
            

            public TriggerAction(Action a)
            {
                // The lookup key is the prefix plus the enum name, so ZOOM gives
                // triggerComboBoxZOOM.
                this.label = tgui.lang.Localisation.getInstance().getLabel("triggerComboBox" + a.ToString());
                this.value = a;
          
            }

            public String label { get; set; }
            public Action value { get; set; }

            public int valueId() 
            {
                return (int)this.value;
            }

            public static void populateComboBox(ComboBox cc)
            {
                List<TriggerAction> taList = new List<TriggerAction>();

                taList.Add(new TriggerAction(Action.NONE));
                taList.Add(new TriggerAction(Action.RESET));
                taList.Add(new TriggerAction(Action.FORWARD));
                taList.Add(new TriggerAction(Action.ZOOM));
                taList.Add(new TriggerAction(Action.LEFT_CLICK));
                taList.Add(new TriggerAction(Action.RIGHT_CLICK));

                // The list follows enum order, so an item's index equals its valueId.
                // DisplayMember and ValueMember must match the property names exactly.
                cc.DataSource = taList;
                cc.DisplayMember = "label";
                cc.ValueMember = "value";

            }

            public static void setSelection(ComboBox cc, String value)
            {
                Action act = Action.NONE;
                try
                {
                    // Parsing is case-sensitive and also accepts numeric strings, so "3" selects
                    // ZOOM; a null or unknown name throws and leaves NONE selected.
                    act = (Action)Enum.Parse(Action.NONE.GetType(), value);
                }
                catch (Exception ex)
                {

                }
                cc.SelectedValue = act;
            }
        }
    }
}
