/*
 * Clears the selection in a form's list when slide settings change: the base class casts its form
 * to the slide show form, and the derived class casts its form to the sun study form.
 */
using System.Windows.Forms;

public class CSlideFormUpdater
{
    public Form m_pForm;

    virtual public void Changed()
    {
        LanmeZo.SlideShowForm pForm;
        pForm = (LanmeZo.SlideShowForm)m_pForm;
        pForm.SlideShowList.SelectedIndex = -1;
        pForm.SlideShowList.SelectedItem = null;
    }
}

public class CSunStudyFormUpdater : CSlideFormUpdater
{
    public new Form m_pForm;

    public override void Changed()
    {
        LanmeZo.SunStudy pForm;
        pForm = (LanmeZo.SunStudy)m_pForm;
        pForm.SunStudyList.SelectedIndex = -1;
    }
}
