/*
 * System.js: the client-side functions that PageBase and UserSystem emit.
 *   System.Event.PageLoad(fn)                 run fn on window load, or at once if the page has loaded
 *   alert(message, title)                     a dialog with a title (JSWindow/style.css)
 *   alertAndRedirect(message, url, title)     the dialog, then go to url
 *   System.PostData(url, data, method, target) post 'k=v&k=v' through a hidden form
 */
var System = window.System || {};
window.System = System;

System.Event = {
	PageLoad: function (fn) {
		if (document.readyState == 'complete') {
			fn();
		} else if (window.addEventListener) {
			window.addEventListener('load', fn, false);
		} else {
			window.attachEvent('onload', fn);
		}
	}
};

System.ShowWindow = function (message, title, onClose) {
	var win = document.createElement('div');
	win.className = 'JSWindow';

	var head = document.createElement('div');
	head.className = 'JSWindow-title';
	head.appendChild(document.createTextNode(title || '提示'));
	win.appendChild(head);

	var body = document.createElement('div');
	body.className = 'JSWindow-body';
	body.appendChild(document.createTextNode(message));
	win.appendChild(body);

	var button = document.createElement('input');
	button.type = 'button';
	button.value = '确定';
	button.onclick = function () {
		win.parentNode.removeChild(win);
		if (onClose) onClose();
	};
	win.appendChild(button);

	document.body.appendChild(win);
	button.focus();
};

window.alert = function (message, title) {
	System.ShowWindow(message, title);
};

window.alertAndRedirect = function (message, url, title) {
	System.ShowWindow(message, title, function () {
		window.location.href = url;
	});
};

System.PostData = function (url, data, method, target) {
	var form = document.createElement('form');
	form.action = url;
	form.method = method || 'post';
	if (target) form.target = target;
	form.style.display = 'none';

	var pairs = data ? data.split('&') : [];
	for (var i = 0; i < pairs.length; i++) {
		var index = pairs[i].indexOf('=');
		var field = document.createElement('input');
		field.type = 'hidden';
		field.name = index < 0 ? pairs[i] : pairs[i].substring(0, index);
		field.value = index < 0 ? '' : pairs[i].substring(index + 1);
		form.appendChild(field);
	}

	document.body.appendChild(form);
	form.submit();
};
