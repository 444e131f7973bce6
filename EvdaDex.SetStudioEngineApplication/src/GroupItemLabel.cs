/*
 * Keeps a group's state and sets the label's ForeColor from it whenever Status is assigned, so the
 * colour always follows the state.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvdaDex.SetStudioEngineApplication {
    /// <summary>
    /// Group name in the run screen, coloured by the group's state.
    /// </summary>
    public class GroupItemLabel : Label {
        public enum GroupStatus {
            Pending,
            Active,
            Finished
        }

        public GroupItemLabel() {
            // Assigning through the property, not the field, applies the pending colour at once.
            Status = GroupStatus.Pending;
        }

        public GroupStatus Status {
            get {
                return status;
            }
            set {
                status = value;
                switch (status) {
                    case GroupStatus.Active:
                        ForeColor = Color.White;
                        break;
                    case GroupStatus.Finished:
                        ForeColor = Color.FromArgb(110, 210, 115);
                        break;
                    // Pending and any value outside the enum get the light blue colour.
                    default:
                        ForeColor = Color.FromArgb(144, 203, 252);
                        break;
                }
            }
        }

        private GroupStatus status;
    }
}
