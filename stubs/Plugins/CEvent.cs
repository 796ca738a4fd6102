/*
 * Stand-in for the plug-in's event class: AndroidEvents only names it in a delegate.
 */
public class CEvent {
}
