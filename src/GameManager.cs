/// <summary>
/// Menu page states, kept in one shared GameManager instance.
/// </summary>
public enum PageState { MAIN_MENU, SETTING, LEVEL_SELECTION, UPGRADE, STORE }

public class GameManager
{

public static readonly GameManager Instance = new GameManager();

public PageState currentState;

}
