namespace FENVINEX.Basement
{
  /// <summary>
  /// Позволяет переключаться между формами, подчиняющимися определенным правилам
  /// </summary>
  public class RetractableForm : RestorableForm
  {
    #region Protected

    /// <summary>
    /// Запрос линейки форм на возвращение на одну форму назад
    /// </summary>
    protected delegate bool ChildWantsGoBackDelegate(System.Type parentType);

    /// <summary>
    /// Получает или задает метод-обработчик запросов формы на переключение на другую (назад) - по цепочке
    /// </summary>
    protected ChildWantsGoBackDelegate OnChildWantsGoBack { get { return _onChildWantsGoBack; } set { _onChildWantsGoBack = value; } }

    /// <summary>
    /// Запрашивает у родительской формы закрыться
    /// </summary>
    protected void SwitchBack(System.Type parentType)
    {
      if(_onChildWantsGoBack != null)
      {
        var ok = _onChildWantsGoBack(parentType);
        if(ok) Close();
      }
    }

    /// <summary>
    /// Запрашивает у родительской формы закрыться
    /// </summary>
    protected void SwitchBack()
    {
      if(_onChildWantsGoBack != null)
      {
        var ok = _onChildWantsGoBack(null);
        if(ok) Close();
      }
    }

    /// <summary>
    /// Переводит управление от текущей формы к дочерней, а также скрывает текущую
    /// </summary>
    /// <param name="child">Дочерняя форма</param>
    protected void SwitchTo(RetractableForm child)
    {
      // Call only after Load, because Load creates the timer.
      _child = child;
      var sameSize = _child.Size.Equals(Size);
      Assert.FailIfNot(sameSize);
      // The child takes this form's place only when both forms are the same size.
      if(sameSize) 
      { 
        _child.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        _child.Left = Left;
        _child.Top = Top;
      }
      _child.BlockRestoring = true;
      _child.Show(this);

      // Go-back requests from the child come back to this form.
      _child.OnChildWantsGoBack += OnChildWantsGoBackHandler;

      // This form hides and polls every 500 ms. If the child closes without going back, the tick
      // closes this form too, so a close passes back along the chain.
      Visible = false;
      _timer.Enabled = true;
      _timer.Start();
    }

    /// <summary>
    /// Обработчик запроса формы на переключение на другую (назад) - по цепочке
    /// </summary>
    protected virtual bool OnChildWantsGoBackHandler(System.Type parentType)
    {
      Left = _child.Left;
      Top = _child.Top;
      // The timer stops before the child closes, so the tick does not close this form as well.
      DisconnectChild();
      if(parentType != null)
      {
        // This is not the form that was asked for, so the request goes further back and this form
        // closes.
        if(GetType() != parentType)
        {
          SwitchBack(parentType);
          return true;
        }
      }
      Visible = true;
      // True tells the child to close itself.
      return true;
    }
    #endregion

    #region Private&Public

    /// <summary>
    /// Инициализирует класс
    /// </summary>
    public RetractableForm() 
    {
      Load += RetractableForm_Load;
    }

    void RetractableForm_Load(object sender, System.EventArgs e)
    {
      _timer = new System.Windows.Forms.Timer();
      _timer.Enabled = false;
      _timer.Interval = 500;
      _timer.Tick += _timer_Tick;
    }

    void _timer_Tick(object sender, System.EventArgs e)
    {
      if(_child == null || _child.IsDisposed)
      {
        if(_child != null)
        {
          Left = _child.Left;
          Top = _child.Top;
        }
        DisconnectChild();
        Close();
      }
    }

    void DisconnectChild()
    {
      _timer.Stop();
      _timer.Enabled = false;
      _child = null;
    }

    System.Windows.Forms.Timer _timer;
    RetractableForm _child;
    ChildWantsGoBackDelegate _onChildWantsGoBack;
    #endregion
  }
}
