using System.Collections.Generic;
using System.Windows.Forms;
using tgui.data;
using tgui.sensor;
using tgui.video;

namespace tgui.actions
{
    /// <summary>
    /// The keys of the four actions (and of the position keys). Keys come from one keyboard message
    /// filter of the program: the next key after a grab becomes the grabbed action's key, and while
    /// a session runs an assigned key delivers its action.
    /// </summary>
    public class ActionProcessor : IMessageFilter
    {
        public enum ACTION { LEFT, RIGHT, IGNORE, SENSOR_RESET }

        public class ActionData
        {
            public string actionName;
            public string deviceId;
        }

        internal const string KEYBOARD = "keyboard";
        /// <summary>Client command of a sensor reset, as MainForm.externalSensorReset sends it.</summary>
        private const int CMD_SENSOR_RESET = 14;
        /// <summary>Degrees a LEFT or RIGHT turns the view.</summary>
        private const int TURN_STEP = 45;
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private const int WM_SYSKEYDOWN = 0x104;
        private const int WM_SYSKEYUP = 0x105;

        private readonly Dictionary<ACTION, ActionData> actions = new Dictionary<ACTION, ActionData>();
        private readonly Dictionary<string, string> positionKeys = new Dictionary<string, string>();
        private Control uiControl;
        private bool filterAdded;
        private Button grabButton;
        private ACTION grabbedAction;
        private string grabbedPosition;
        private volatile bool running;
        private FrameCapture.DeliverClientCmd clientCmd;
        private SensorReceive.DeliverSensorCmd sensorCmd;

        /// <summary>
        /// The next key pressed becomes the action's key.
        /// </summary>
        internal void grabAction(Button button, ACTION action)
        {
            startGrab(button, action, null);
        }

        internal void grabAction(Button button, ACTION action, string deviceId, string actionName)
        {
            actions[action] = new ActionData { deviceId = deviceId, actionName = actionName };
            show(button, actionName);
        }

        internal ActionData getAction(ACTION action)
        {
            ActionData data;
            return actions.TryGetValue(action, out data) ? data : null;
        }

        /// <summary>
        /// The next key pressed becomes the position key uiName (uiLeft, uiRight, uiUp, ...).
        /// </summary>
        internal void grabKeyboardKey(Button button, string uiName)
        {
            startGrab(button, default(ACTION), uiName);
        }

        internal void setPositionAction(Button button, string uiName, string actionName)
        {
            positionKeys[uiName] = actionName;
            show(button, actionName);
        }

        private void startGrab(Button button, ACTION action, string positionName)
        {
            grabButton = button;
            grabbedAction = action;
            grabbedPosition = positionName;
            show(button, "...");
        }

        private void show(Button button, string text)
        {
            uiControl = button;
            addFilter();
            button.UIThread(() => button.Text = text);
        }

        /// <summary>
        /// The filter goes on the UI thread once the program's window exists; a button on a tab
        /// that was never shown has no window of its own.
        /// </summary>
        private void addFilter()
        {
            Form window = uiControl?.FindForm();
            if (!filterAdded && window != null && window.IsHandleCreated)
            {
                filterAdded = true;
                window.UIThread(() => Application.AddMessageFilter(this));
            }
        }

        internal void start(UISettings settings, FrameCapture.DeliverClientCmd clientCmd, SensorReceive.DeliverSensorCmd sensorCmd)
        {
            this.clientCmd = clientCmd;
            this.sensorCmd = sensorCmd;
            addFilter();
            running = true;
        }

        internal void stop()
        {
            running = false;
            sensorCmd?.Invoke(SensorReceive.CMD_IGNORE, 0);
        }

        public bool PreFilterMessage(ref Message m)
        {
            bool down = m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN;
            bool up = m.Msg == WM_KEYUP || m.Msg == WM_SYSKEYUP;
            if (!down && !up)
            {
                return false;
            }
            string key = ((Keys)(long)m.WParam & Keys.KeyCode).ToString();
            if (grabButton != null)
            {
                if (up)
                {
                    return true;
                }
                if (grabbedPosition != null)
                {
                    setPositionAction(grabButton, grabbedPosition, key);
                }
                else
                {
                    grabAction(grabButton, grabbedAction, KEYBOARD, key);
                }
                grabButton = null;
                return true;
            }
            if (running)
            {
                foreach (KeyValuePair<ACTION, ActionData> action in actions)
                {
                    if (action.Value.deviceId == KEYBOARD && action.Value.actionName == key)
                    {
                        deliver(action.Key, down);
                    }
                }
            }
            return false;
        }

        private void deliver(ACTION action, bool down)
        {
            switch (action)
            {
                case ACTION.SENSOR_RESET:
                    if (down) clientCmd?.Invoke(CMD_SENSOR_RESET, 0);
                    break;
                case ACTION.LEFT:
                    if (down) sensorCmd?.Invoke(SensorReceive.CMD_TURN, -TURN_STEP);
                    break;
                case ACTION.RIGHT:
                    if (down) sensorCmd?.Invoke(SensorReceive.CMD_TURN, TURN_STEP);
                    break;
                case ACTION.IGNORE:
                    sensorCmd?.Invoke(SensorReceive.CMD_IGNORE, down ? 1 : 0);
                    break;
            }
        }
    }
}
