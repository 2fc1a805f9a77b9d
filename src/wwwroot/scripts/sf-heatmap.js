/* The browser side of SfHeatMap: measures the element and its texts, forwards the mouse and the window's
   resize to the component, trims axis labels and shows the cell tooltip. */
(function () {
    'use strict';

    var DEFAULT_HEIGHT = 450;
    var measurer;

    function measure(text, style) {
        if (!text) {
            return { width: 0, height: 0 };
        }

        if (!measurer) {
            measurer = document.createElement('span');
            measurer.style.cssText = 'position:absolute;visibility:hidden;white-space:nowrap;left:-9999px;top:-9999px;';
            document.body.appendChild(measurer);
        }

        style = style || {};
        measurer.style.fontSize = style.size || '12px';
        measurer.style.fontFamily = style.fontFamily || 'Segoe UI';
        measurer.style.fontWeight = style.fontWeight || 'normal';
        measurer.style.fontStyle = style.fontStyle || 'normal';
        measurer.textContent = String(text);
        return { width: Math.ceil(measurer.offsetWidth), height: Math.ceil(measurer.offsetHeight) };
    }

    function largest(texts, style) {
        var size = { width: 0, height: 0 };
        (texts || []).forEach(function (text) {
            var current = measure(text, style);
            size.width = Math.max(size.width, current.width);
            size.height = Math.max(size.height, current.height);
        });
        return size;
    }

    function trim(text, style, width) {
        text = text == null ? '' : String(text);
        if (measure(text, style).width <= width) {
            return text;
        }

        while (text.length > 0 && measure(text + '...', style).width > width) {
            text = text.substring(0, text.length - 1);
        }

        return text + '...';
    }

    function availableSize(element) {
        var parent = element.parentElement;
        return {
            width: Math.round(element.clientWidth) || 600,
            height: DEFAULT_HEIGHT,
            parentHeight: Math.round(parent ? parent.clientHeight : 0) || DEFAULT_HEIGHT
        };
    }

    function svgOf(element) {
        return document.getElementById(element.id + '_svg') || element.querySelector('svg');
    }

    function mouseArgs(element, e) {
        var bounds = svgOf(element).getBoundingClientRect();
        return [{ clientX: e.clientX, clientY: e.clientY, ctrlKey: e.ctrlKey || e.metaKey }, { left: Math.round(bounds.left), top: Math.round(bounds.top) }];
    }

    function restoreHighlight(state) {
        if (state && state.highlighted) {
            state.highlighted.setAttribute('opacity', state.highlightedOpacity);
            state.highlighted = null;
        }
    }

    window.sfBlazor = window.sfBlazor || {};
    window.sfBlazor.HeatMap = {
        initialize: async function (element, dotnetRef, props) {
            await dotnetRef.invokeMethodAsync('CalculateSize', availableSize(element),
                largest(props.XAxisLabels, props.XAxisTextStyles), largest(props.YAxisLabels, props.YAxisTextStyles),
                measure(props.TitleText, props.TitleStyle), largest(props.LegendLabels, props.LegendTextStyle));
            var state = { dotnetRef: dotnetRef, moving: false, pendingMove: null };
            state.move = function (e) {
                state.pendingMove = mouseArgs(element, e);
                if (state.moving) {
                    return;
                }

                state.moving = true;
                (function send() {
                    var args = state.pendingMove;
                    state.pendingMove = null;
                    dotnetRef.invokeMethodAsync('HeatMapMouseMove', args[0], args[1]).catch(function () { }).then(function () {
                        if (state.pendingMove) {
                            send();
                        } else {
                            state.moving = false;
                        }
                    });
                })();
            };
            state.click = function (e) {
                var args = mouseArgs(element, e);
                dotnetRef.invokeMethodAsync('HeatMapMouseClick', args[0], args[1]);
            };
            state.leave = function (e) {
                var args = mouseArgs(element, e);
                dotnetRef.invokeMethodAsync('HeatMapMouseLeave', args[0], args[1]);
            };
            state.resize = function () {
                clearTimeout(state.resizeTimer);
                state.resizeTimer = setTimeout(function () {
                    var size = availableSize(element);
                    dotnetRef.invokeMethodAsync('resizeBound', size.height, size.width);
                }, 300);
            };
            element.addEventListener('mousemove', state.move);
            element.addEventListener('click', state.click);
            element.addEventListener('mouseleave', state.leave);
            window.addEventListener('resize', state.resize);
            element.sfHeatMap = state;
        },

        labelInterSect: function (element, dotnetRef, xSettings, ySettings, cellWidth) {
            var xLabels = xSettings[0] || [];
            var yLabels = ySettings[0] || [];
            var isInterSect = xLabels.some(function (label) {
                return measure(label, xSettings[1]).width > cellWidth;
            });
            var xWidth = isInterSect ? cellWidth : xSettings[2];
            return dotnetRef.invokeMethodAsync('LabelInterSect', isInterSect,
                xLabels.map(function (label) { return trim(label, xSettings[1], xWidth); }),
                yLabels.map(function (label) { return trim(label, ySettings[1], ySettings[2]); }));
        },

        renderTooltip: function (element, id, tooltipRef, rect, clipRect, highlight, isSelected, textStyle, border) {
            var tooltip = document.getElementById(id);
            var svg = svgOf(element);
            if (!tooltip || !svg) {
                return;
            }

            textStyle = textStyle || {};
            tooltip.textContent = rect.displayText;
            tooltip.style.display = 'block';
            tooltip.style.whiteSpace = 'nowrap';
            tooltip.style.padding = '4px 8px';
            tooltip.style.borderRadius = '4px';
            tooltip.style.background = '#363F4C';
            tooltip.style.color = textStyle.color || '#ffffff';
            tooltip.style.fontSize = textStyle.size || '13px';
            tooltip.style.fontFamily = textStyle.fontFamily || 'Segoe UI';
            tooltip.style.fontWeight = textStyle.fontWeight || 'normal';
            tooltip.style.fontStyle = textStyle.fontStyle || 'normal';
            tooltip.style.border = border && border.width ? border.width + 'px solid ' + (border.color || '#000000') : 'none';
            var svgBounds = svg.getBoundingClientRect();
            var bounds = element.getBoundingClientRect();
            var top = rect.y - tooltip.offsetHeight - 6;
            if (top < 0) {
                top = rect.y + rect.height + 6;
            }

            tooltip.style.left = (svgBounds.left - bounds.left + rect.x + (rect.width / 2) - (tooltip.offsetWidth / 2)) + 'px';
            tooltip.style.top = (svgBounds.top - bounds.top + top) + 'px';
            var state = element.sfHeatMap;
            restoreHighlight(state);
            var cell = document.getElementById(rect.id);
            if (state && highlight && !isSelected && cell) {
                state.highlighted = cell;
                state.highlightedOpacity = cell.getAttribute('opacity');
                cell.setAttribute('opacity', '0.65');
            }
        },

        fadeOut: function (element) {
            var tooltip = document.getElementById(element.id + '_tooltip');
            if (tooltip) {
                tooltip.style.display = 'none';
            }

            restoreHighlight(element.sfHeatMap);
        },

        destroy: function (element) {
            var state = element.sfHeatMap;
            if (state) {
                element.removeEventListener('mousemove', state.move);
                element.removeEventListener('click', state.click);
                element.removeEventListener('mouseleave', state.leave);
                window.removeEventListener('resize', state.resize);
                clearTimeout(state.resizeTimer);
                delete element.sfHeatMap;
            }
        }
    };
})();
