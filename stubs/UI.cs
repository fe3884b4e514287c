// Stands in for Unity's UI (UnityEngine.UI): a scrollbar's value and its value-changed callback.
// Not Unity's code.
namespace UnityEngine.UI {

	public class Scrollbar : Component {
		float valor;
		// Raised when the value changes, as a scrollbar's onValueChanged.
		public System.Action<float> onValueChanged;

		public float value {
			get { return valor; }
			set {
				float novo = Mathf.Clamp(value, 0, 1);
				if(novo != valor){
					valor = novo;
					onValueChanged?.Invoke(novo);
				}
			}
		}
	}
}
