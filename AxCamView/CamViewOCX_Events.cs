/*
 * Handler signatures for the two events whose arguments travel in custom objects.
 */
namespace AxCamView {

    public delegate void ICamViewOCXEvents_OnAutoSignEventHandler(object sender, ICamViewOCXEvents_OnAutoSignEvent e);
    public delegate void ICamViewOCXEvents_OnKeyPressEventHandler(object sender, ICamViewOCXEvents_OnKeyPressEvent e);

}
